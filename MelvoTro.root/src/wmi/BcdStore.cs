/*
 * Adapts WMI BcdStore instances and BcdStore method results into typed C# objects. A BcdStore
 * holds one ManagementObject and reads or writes its properties by name. GetInstances queries
 * root\WMI and wraps every returned object. The nested *ReturnValue classes each wrap a method's
 * out-parameter object: they cast scalar fields to string or bool? and turn embedded objects into
 * new BcdStore or BcdObject wrappers.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    // BcdStore
    public partial class BcdStore
    {
        /// <summary>
        /// Every instance method and property of the class reads through this object, so it must be
        /// non-null before any of them is used.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Reads and writes the FilePath property of the wrapped object; the getter yields null if
        /// the value is missing or not a string.
        /// </summary>
        public string FilePath
        {
            get
            {
                return ManagementObject["FilePath"] as string;
            }
            set
            {
                ManagementObject["FilePath"] = value;
            }
        }

        /// <summary>
        /// Stores the given object as is, without checking it for null.
        /// </summary>
        public BcdStore(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Opens a scope on the machine's root\WMI namespace, runs a WQL select on BcdStore, and
        /// returns one wrapper per result. The list is empty when nothing matches.
        /// </summary>
        public static IList<BcdStore> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<BcdStore>();

            var scope = new System.Management.ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // Connecting first makes a bad host or namespace fail here, before the query is built.
            scope.Connect();
            var queryString = "select * from BcdStore";
            // An empty or null filter leaves the plain select, so every instance is returned.
            // Otherwise the filter text is appended verbatim as the WQL where condition.
            if (!string.IsNullOrEmpty(filter))
                queryString += " where " + filter;

            var query = new ObjectQuery(queryString);
            // TimeSpan(0, connectTimeout, 0) is hours, minutes, seconds, so the default 20 sets a
            // 20-minute query timeout.
            using (var searcher = new ManagementObjectSearcher(scope, query)
            {
                Options =
                {
                    Timeout = new TimeSpan(0, connectTimeout, 0),
                }
            })
            using (var results = searcher.Get())
            {
                // The searcher and result collection are disposed when the using block ends, while
                // the wrapped objects added to the list stay available to the caller.
                foreach (ManagementObject managementObject in results)
                {
                    var instance = new BcdStore(managementObject);
                    list.Add(instance);
                }
            }

            return list;
        }

        /// <summary>
        /// Holds OpenStore's out-parameters. Every property reads or writes the wrapped object by
        /// field name, so changes alter only that object.
        /// </summary>
        public class BcdStore_OpenStoreReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public bool? ReturnValue
            {
                get
                {
                    return ManagementBaseObject["ReturnValue"] as bool?;
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }

            public BcdStore Store
            {
                get
                {
                    var embedded = ManagementBaseObject["Store"] as ManagementBaseObject;
                    // The embedded store is passed with the fixed local path \\.\Root\WMI to
                    // CIM_VolatileStorage.ToInstance, and the result is wrapped in a new BcdStore.
                    // Each get therefore builds a fresh wrapper, and a missing Store gives null.
                    return embedded == null ? null : new BcdStore(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance("\\\\.\\Root\\WMI", embedded));
                }
                set
                {
                    // Writes back the underlying ManagementObject of the given store, or null when
                    // the store is null.
                    ManagementBaseObject["Store"] = value == null ? null : value.ManagementObject;
                }
            }

            public BcdStore_OpenStoreReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Holds CreateStore's out-parameters, with the same ReturnValue and Store conversion as
        /// the OpenStore result.
        /// </summary>
        public class BcdStore_CreateStoreReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public bool? ReturnValue
            {
                get
                {
                    return ManagementBaseObject["ReturnValue"] as bool?;
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }

            public BcdStore Store
            {
                get
                {
                    var embedded = ManagementBaseObject["Store"] as ManagementBaseObject;
                    return embedded == null ? null : new BcdStore(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance("\\\\.\\Root\\WMI", embedded));
                }
                set
                {
                    ManagementBaseObject["Store"] = value == null ? null : value.ManagementObject;
                }
            }

            public BcdStore_CreateStoreReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Holds GetSystemDisk's out-parameters. Disk is read as a string and becomes null if
        /// absent or of another type.
        /// </summary>
        public class BcdStore_GetSystemDiskReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public string Disk
            {
                get
                {
                    return ManagementBaseObject["Disk"] as string;
                }
                set
                {
                    ManagementBaseObject["Disk"] = value;
                }
            }

            public bool? ReturnValue
            {
                get
                {
                    return ManagementBaseObject["ReturnValue"] as bool?;
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }

            public BcdStore_GetSystemDiskReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Holds GetSystemPartition's out-parameters and follows the same pattern as the disk
        /// result, with Partition in place of Disk.
        /// </summary>
        public class BcdStore_GetSystemPartitionReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public string Partition
            {
                get
                {
                    return ManagementBaseObject["Partition"] as string;
                }
                set
                {
                    ManagementBaseObject["Partition"] = value;
                }
            }

            public bool? ReturnValue
            {
                get
                {
                    return ManagementBaseObject["ReturnValue"] as bool?;
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }

            public BcdStore_GetSystemPartitionReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Holds EnumerateObjects' out-parameters, whose Objects field is an array of embedded
        /// objects.
        /// </summary>
        public class BcdStore_EnumerateObjectsReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public BcdObject[] Objects
            {
                get
                {
                    var embedded = ManagementBaseObject["Objects"] as ManagementBaseObject[];
                    // Converts the array element by element, so an array of three embedded objects
                    // gives three BcdObject wrappers in the same order. A missing or non-array
                    // field gives null, not an empty array.
                    return embedded == null ? null : Array.ConvertAll(embedded, e => new BcdObject(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance("\\\\.\\Root\\WMI", e)));
                }
                set
                {
                    // Unwraps each BcdObject back to its ManagementObject; a null array writes
                    // null.
                    ManagementBaseObject["Objects"] = value == null ? null : Array.ConvertAll(value, v => v.ManagementObject);
                }
            }

            public bool? ReturnValue
            {
                get
                {
                    return ManagementBaseObject["ReturnValue"] as bool?;
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }

            public BcdStore_EnumerateObjectsReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Holds OpenObject's out-parameters. Object is converted like the store results, but
        /// wrapped as a BcdObject.
        /// </summary>
        public class BcdStore_OpenObjectReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public BcdObject Object
            {
                get
                {
                    var embedded = ManagementBaseObject["Object"] as ManagementBaseObject;
                    // A missing Object field returns null, so a caller checking only ReturnValue
                    // may still need to test for null.
                    return embedded == null ? null : new BcdObject(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance("\\\\.\\Root\\WMI", embedded));
                }
                set
                {
                    ManagementBaseObject["Object"] = value == null ? null : value.ManagementObject;
                }
            }

            public bool? ReturnValue
            {
                get
                {
                    return ManagementBaseObject["ReturnValue"] as bool?;
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }

            public BcdStore_OpenObjectReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Holds CreateObject's out-parameters, with the same Object and ReturnValue conversion as
        /// the OpenObject result.
        /// </summary>
        public class BcdStore_CreateObjectReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public BcdObject Object
            {
                get
                {
                    var embedded = ManagementBaseObject["Object"] as ManagementBaseObject;
                    return embedded == null ? null : new BcdObject(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance("\\\\.\\Root\\WMI", embedded));
                }
                set
                {
                    ManagementBaseObject["Object"] = value == null ? null : value.ManagementObject;
                }
            }

            public bool? ReturnValue
            {
                get
                {
                    return ManagementBaseObject["ReturnValue"] as bool?;
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }

            public BcdStore_CreateObjectReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Holds CopyObject's out-parameters. Object is the copied entry, converted the same way as
        /// in OpenObject.
        /// </summary>
        public class BcdStore_CopyObjectReturnValue
        {
            public ManagementBaseObject ManagementBaseObject { get; set; }

            public BcdObject Object
            {
                get
                {
                    var embedded = ManagementBaseObject["Object"] as ManagementBaseObject;
                    return embedded == null ? null : new BcdObject(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance("\\\\.\\Root\\WMI", embedded));
                }
                set
                {
                    ManagementBaseObject["Object"] = value == null ? null : value.ManagementObject;
                }
            }

            public bool? ReturnValue
            {
                get
                {
                    return ManagementBaseObject["ReturnValue"] as bool?;
                }
                set
                {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }

            /// <summary>
            /// Like the other result wrappers, it keeps the given out-parameter object without
            /// copying or checking it.
            /// </summary>
            public BcdStore_CopyObjectReturnValue(ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }
    }
}
