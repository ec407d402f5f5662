/*
 * Wraps BcdObject instances from Root\WMI and exposes their WMI methods as typed C# calls.
 * GetInstances connects, runs select * from BcdObject with an optional where clause, and disposes
 * both the searcher and the result collection once every object is wrapped. Each instance method
 * follows the same sequence: fetch the method's input-parameter object from ManagementObject, fill
 * it by parameter name, call InvokeMethod, then read the outputs. Methods that return data wrap
 * the whole output object in a nested ReturnValue class, while the Set and Delete methods read
 * only its ReturnValue as bool?.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    /// <summary>
    /// Every method call runs against ManagementObject. It must be set before any method is used,
    /// because a null value throws NullReferenceException at the first GetMethodParameters.
    /// </summary>
    public class BcdObject
    {
        #region Properties

        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        public string Id
        {
            get
            {
                return ManagementObject[@"Id"] as string;
            }
            set
            {
                ManagementObject[@"Id"] = value;
            }
        }

        public string StoreFilePath
        {
            get
            {
                return ManagementObject[@"StoreFilePath"] as string;
            }
            set
            {
                ManagementObject[@"StoreFilePath"] = value;
            }
        }

        public uint? Type
        {
            get
            {
                // Yields null when the value is missing or boxed as anything other than UInt32.
                return ManagementObject[@"Type"] as uint?;
            }
            set
            {
                ManagementObject[@"Type"] = value;
            }
        }
        #endregion

        #region Constructor

        public BcdObject(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        #endregion

        #region Static Methods

        public static IList<BcdObject> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<BcdObject> instances = new List<BcdObject>();

            // The default "." gives \\.\Root\WMI, the local machine. Unlike the other wrappers,
            // this one targets the Root\WMI namespace.
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string query = @"select * from BcdObject";

            if (!string.IsNullOrEmpty(filter))
                query += " where " + filter;

            ObjectQuery objectQuery = new ObjectQuery(query);
            // The using blocks dispose the searcher and the result collection once the loop has
            // finished. They are disposed even if wrapping throws partway through.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                // Counted in minutes, so the default timeout is 00:20:00.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject obj in results)
                    {
                        instances.Add(new BcdObject(obj));
                    }
                }
            }

            return instances;
        }
        #endregion

        #region Methods

        /// <summary>
        /// The method takes no inputs, but it still fetches the parameter object and passes it
        /// unchanged to InvokeMethod. The output object is wrapped without being read, so nothing
        /// is parsed until a property is accessed.
        /// </summary>
        public BcdObject_EnumerateElementTypesReturnValue EnumerateElementTypes()
        {
            System.Management.ManagementBaseObject mboParams = ManagementObject.GetMethodParameters("EnumerateElementTypes");


            return new BcdObject_EnumerateElementTypesReturnValue(ManagementObject.InvokeMethod("EnumerateElementTypes", mboParams, null));
        }

        /// <summary>
        /// A view over the output-parameter object. Each property reads its named output on access,
        /// so nothing is checked when the wrapper is created.
        /// </summary>
        public class BcdObject_EnumerateElementTypesReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject
            {
                get;
                set;
            }

            public bool? ReturnValue
            {
                get
                {
                    // Null when the output is absent or is not a Boolean, which is distinct from
                    // false.
                    return ManagementBaseObject[@"ReturnValue"] as bool?;
                }
                set
                {
                    ManagementBaseObject[@"ReturnValue"] = value;
                }
            }

            public UInt32?[] Types
            {
                get
                {
                    // Types is converted by the CIM_VolatileStorage helper rather than by an
                    // as-cast like the other outputs.
                    return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementBaseObject[@"Types"]);
                }
                set
                {
                    ManagementBaseObject[@"Types"] = value;
                }
            }

            public BcdObject_EnumerateElementTypesReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Follows the same no-input flow as EnumerateElementTypes. The full output object is kept
        /// so that both Elements and ReturnValue can be read later.
        /// </summary>
        public BcdObject_EnumerateElementsReturnValue EnumerateElements()
        {
            System.Management.ManagementBaseObject mboParams = ManagementObject.GetMethodParameters("EnumerateElements");


            return new BcdObject_EnumerateElementsReturnValue(ManagementObject.InvokeMethod("EnumerateElements", mboParams, null));
        }

        public class BcdObject_EnumerateElementsReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject
            {
                get;
                set;
            }

            public BcdElement[][] Elements
            {
                get
                {
                    // Cast with as to a jagged BcdElement array, so an output of any other runtime
                    // type reads back as null.
                    return ManagementBaseObject[@"Elements"] as BcdElement[][];
                }
                set
                {
                    ManagementBaseObject[@"Elements"] = value;
                }
            }

            public bool? ReturnValue
            {
                get
                {
                    return ManagementBaseObject[@"ReturnValue"] as bool?;
                }
                set
                {
                    ManagementBaseObject[@"ReturnValue"] = value;
                }
            }

            public BcdObject_EnumerateElementsReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Type is the only input. A null Type leaves that parameter null in the object sent to
        /// WMI.
        /// </summary>
        public BcdObject_GetElementReturnValue GetElement(System.Nullable<UInt32> Type)
        {
            System.Management.ManagementBaseObject mboParams = ManagementObject.GetMethodParameters("GetElement");

            mboParams[@"Type"] = Type;


            return new BcdObject_GetElementReturnValue(ManagementObject.InvokeMethod("GetElement", mboParams, null));
        }

        public class BcdObject_GetElementReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject
            {
                get;
                set;
            }

            public BcdElement Element
            {
                get
                {
                    // Read with an as-cast to BcdElement, so an output of any other runtime type
                    // gives null.
                    return ManagementBaseObject[@"Element"] as BcdElement;
                }
                set
                {
                    ManagementBaseObject[@"Element"] = value;
                }
            }

            public bool? ReturnValue
            {
                get
                {
                    return ManagementBaseObject[@"ReturnValue"] as bool?;
                }
                set
                {
                    ManagementBaseObject[@"ReturnValue"] = value;
                }
            }

            public BcdObject_GetElementReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Parameters are set by name, so the order of the assignments does not matter. Both values
        /// are passed unchanged, including nulls.
        /// </summary>
        public BcdObject_GetElementWithFlagsReturnValue GetElementWithFlags(System.Nullable<UInt32> Flags, System.Nullable<UInt32> Type)
        {
            System.Management.ManagementBaseObject mboParams = ManagementObject.GetMethodParameters("GetElementWithFlags");

            mboParams[@"Flags"] = Flags;
            mboParams[@"Type"] = Type;


            return new BcdObject_GetElementWithFlagsReturnValue(ManagementObject.InvokeMethod("GetElementWithFlags", mboParams, null));
        }

        public class BcdObject_GetElementWithFlagsReturnValue
        {
            public System.Management.ManagementBaseObject ManagementBaseObject
            {
                get;
                set;
            }

            public BcdElement Element
            {
                get
                {
                    return ManagementBaseObject[@"Element"] as BcdElement;
                }
                set
                {
                    ManagementBaseObject[@"Element"] = value;
                }
            }

            public bool? ReturnValue
            {
                get
                {
                    return ManagementBaseObject[@"ReturnValue"] as bool?;
                }
                set
                {
                    ManagementBaseObject[@"ReturnValue"] = value;
                }
            }

            public BcdObject_GetElementWithFlagsReturnValue(System.Management.ManagementBaseObject obj)
            {
                ManagementBaseObject = obj;
            }
        }

        /// <summary>
        /// Unlike the enumerate and get methods, this one does not wrap the result object. Only its
        /// ReturnValue is read, and every other output is discarded.
        /// </summary>
        public bool? SetDeviceElement(string AdditionalOptions, System.Nullable<UInt32> DeviceType, System.Nullable<UInt32> Type)
        {
            System.Management.ManagementBaseObject mboParams = ManagementObject.GetMethodParameters("SetDeviceElement");

            mboParams[@"AdditionalOptions"] = AdditionalOptions;
            mboParams[@"DeviceType"] = DeviceType;
            mboParams[@"Type"] = Type;

            System.Management.ManagementBaseObject mboResult = ManagementObject.InvokeMethod("SetDeviceElement", mboParams, null);

            // The as-cast turns a null or non-Boolean ReturnValue into null, so callers see three
            // outcomes: true, false and null.
            bool? result = mboResult.Properties[@"ReturnValue"].Value as bool?;

            return result;
        }

        /// <summary>
        /// Same flow as SetDeviceElement with Path added. Each argument, null included, goes into
        /// the parameter of the same name.
        /// </summary>
        public bool? SetPartitionDeviceElement(string AdditionalOptions, System.Nullable<UInt32> DeviceType, string Path, System.Nullable<UInt32> Type)
        {
            System.Management.ManagementBaseObject mboParams = ManagementObject.GetMethodParameters("SetPartitionDeviceElement");

            mboParams[@"AdditionalOptions"] = AdditionalOptions;
            mboParams[@"DeviceType"] = DeviceType;
            mboParams[@"Path"] = Path;
            mboParams[@"Type"] = Type;

            System.Management.ManagementBaseObject mboResult = ManagementObject.InvokeMethod("SetPartitionDeviceElement", mboParams, null);

            bool? result = mboResult.Properties[@"ReturnValue"].Value as bool?;

            return result;
        }

        /// <summary>
        /// Same as SetPartitionDeviceElement with Flags added. The call sequence and the bool?
        /// result are the same.
        /// </summary>
        public bool? SetPartitionDeviceElementWithFlags(string AdditionalOptions, System.Nullable<UInt32> DeviceType, System.Nullable<UInt32> Flags, string Path, System.Nullable<UInt32> Type)
        {
            System.Management.ManagementBaseObject mboParams = ManagementObject.GetMethodParameters("SetPartitionDeviceElementWithFlags");

            mboParams[@"AdditionalOptions"] = AdditionalOptions;
            mboParams[@"DeviceType"] = DeviceType;
            mboParams[@"Flags"] = Flags;
            mboParams[@"Path"] = Path;
            mboParams[@"Type"] = Type;

            System.Management.ManagementBaseObject mboResult = ManagementObject.InvokeMethod("SetPartitionDeviceElementWithFlags", mboParams, null);

            bool? result = mboResult.Properties[@"ReturnValue"].Value as bool?;

            return result;
        }

        /// <summary>
        /// Describes two devices. The Parent arguments fill the Parent-prefixed parameters and the
        /// rest fill the unprefixed ones, so each value must go to the slot its name matches.
        /// </summary>
        public bool? SetFileDeviceElement(string AdditionalOptions, System.Nullable<UInt32> DeviceType, string ParentAdditionalOptions, System.Nullable<UInt32> ParentDeviceType, string ParentPath, string Path, System.Nullable<UInt32> Type)
        {
            System.Management.ManagementBaseObject mboParams = ManagementObject.GetMethodParameters("SetFileDeviceElement");

            mboParams[@"AdditionalOptions"] = AdditionalOptions;
            mboParams[@"DeviceType"] = DeviceType;
            mboParams[@"ParentAdditionalOptions"] = ParentAdditionalOptions;
            mboParams[@"ParentDeviceType"] = ParentDeviceType;
            mboParams[@"ParentPath"] = ParentPath;
            mboParams[@"Path"] = Path;
            mboParams[@"Type"] = Type;

            System.Management.ManagementBaseObject mboResult = ManagementObject.InvokeMethod("SetFileDeviceElement", mboParams, null);

            bool? result = mboResult.Properties[@"ReturnValue"].Value as bool?;

            return result;
        }

        /// <summary>
        /// Sends DiskSignature and PartitionIdentifier as strings and PartitionStyle as a UInt32.
        /// Like the other Set methods, it reports only ReturnValue.
        /// </summary>
        public bool? SetQualifiedPartitionDeviceElement(string DiskSignature, string PartitionIdentifier, System.Nullable<UInt32> PartitionStyle, System.Nullable<UInt32> Type)
        {
            System.Management.ManagementBaseObject mboParams = ManagementObject.GetMethodParameters("SetQualifiedPartitionDeviceElement");

            mboParams[@"DiskSignature"] = DiskSignature;
            mboParams[@"PartitionIdentifier"] = PartitionIdentifier;
            mboParams[@"PartitionStyle"] = PartitionStyle;
            mboParams[@"Type"] = Type;

            System.Management.ManagementBaseObject mboResult = ManagementObject.InvokeMethod("SetQualifiedPartitionDeviceElement", mboParams, null);

            bool? result = mboResult.Properties[@"ReturnValue"].Value as bool?;

            return result;
        }

        /// <summary>
        /// Takes no DeviceType or AdditionalOptions. CustomLocate, the Parent values and Path are
        /// sent by name alongside Type.
        /// </summary>
        public bool? SetVhdDeviceElement(System.Nullable<UInt32> CustomLocate, string ParentAdditionalOptions, System.Nullable<UInt32> ParentDeviceType, string ParentPath, string Path, System.Nullable<UInt32> Type)
        {
            System.Management.ManagementBaseObject mboParams = ManagementObject.GetMethodParameters("SetVhdDeviceElement");

            mboParams[@"CustomLocate"] = CustomLocate;
            mboParams[@"ParentAdditionalOptions"] = ParentAdditionalOptions;
            mboParams[@"ParentDeviceType"] = ParentDeviceType;
            mboParams[@"ParentPath"] = ParentPath;
            mboParams[@"Path"] = Path;
            mboParams[@"Type"] = Type;

            System.Management.ManagementBaseObject mboResult = ManagementObject.InvokeMethod("SetVhdDeviceElement", mboParams, null);

            bool? result = mboResult.Properties[@"ReturnValue"].Value as bool?;

            return result;
        }

        /// <summary>
        /// The C# parameter is named String and is stored under the WMI parameter name String.
        /// </summary>
        public bool? SetStringElement(string String, System.Nullable<UInt32> Type)
        {
            System.Management.ManagementBaseObject mboParams = ManagementObject.GetMethodParameters("SetStringElement");

            mboParams[@"String"] = String;
            mboParams[@"Type"] = Type;

            System.Management.ManagementBaseObject mboResult = ManagementObject.InvokeMethod("SetStringElement", mboParams, null);

            bool? result = mboResult.Properties[@"ReturnValue"].Value as bool?;

            return result;
        }

        /// <summary>
        /// Id is sent as a single string. SetObjectListElement is the variant that takes several.
        /// </summary>
        public bool? SetObjectElement(string Id, System.Nullable<UInt32> Type)
        {
            System.Management.ManagementBaseObject mboParams = ManagementObject.GetMethodParameters("SetObjectElement");

            mboParams[@"Id"] = Id;
            mboParams[@"Type"] = Type;

            System.Management.ManagementBaseObject mboResult = ManagementObject.InvokeMethod("SetObjectElement", mboParams, null);

            bool? result = mboResult.Properties[@"ReturnValue"].Value as bool?;

            return result;
        }

        /// <summary>
        /// Ids is assigned as one array-valued parameter, and a null array is passed as null.
        /// </summary>
        public bool? SetObjectListElement(string[] Ids, System.Nullable<UInt32> Type)
        {
            System.Management.ManagementBaseObject mboParams = ManagementObject.GetMethodParameters("SetObjectListElement");

            mboParams[@"Ids"] = Ids;
            mboParams[@"Type"] = Type;

            System.Management.ManagementBaseObject mboResult = ManagementObject.InvokeMethod("SetObjectListElement", mboParams, null);

            bool? result = mboResult.Properties[@"ReturnValue"].Value as bool?;

            return result;
        }

        /// <summary>
        /// The UInt64? type accepts the full 64-bit range, for example 18446744073709551615.
        /// </summary>
        public bool? SetIntegerElement(System.Nullable<UInt64> Integer, System.Nullable<UInt32> Type)
        {
            System.Management.ManagementBaseObject mboParams = ManagementObject.GetMethodParameters("SetIntegerElement");

            mboParams[@"Integer"] = Integer;
            mboParams[@"Type"] = Type;

            System.Management.ManagementBaseObject mboResult = ManagementObject.InvokeMethod("SetIntegerElement", mboParams, null);

            bool? result = mboResult.Properties[@"ReturnValue"].Value as bool?;

            return result;
        }

        /// <summary>
        /// The array of nullable UInt64 values is assigned as given, with its elements in their
        /// original order.
        /// </summary>
        public bool? SetIntegerListElement(System.Nullable<UInt64>[] Integers, System.Nullable<UInt32> Type)
        {
            System.Management.ManagementBaseObject mboParams = ManagementObject.GetMethodParameters("SetIntegerListElement");

            mboParams[@"Integers"] = Integers;
            mboParams[@"Type"] = Type;

            System.Management.ManagementBaseObject mboResult = ManagementObject.InvokeMethod("SetIntegerListElement", mboParams, null);

            bool? result = mboResult.Properties[@"ReturnValue"].Value as bool?;

            return result;
        }

        /// <summary>
        /// Boolean is a nullable bool, so callers can send true, false or null.
        /// </summary>
        public bool? SetBooleanElement(System.Nullable<bool> Boolean, System.Nullable<UInt32> Type)
        {
            System.Management.ManagementBaseObject mboParams = ManagementObject.GetMethodParameters("SetBooleanElement");

            mboParams[@"Boolean"] = Boolean;
            mboParams[@"Type"] = Type;

            System.Management.ManagementBaseObject mboResult = ManagementObject.InvokeMethod("SetBooleanElement", mboParams, null);

            bool? result = mboResult.Properties[@"ReturnValue"].Value as bool?;

            return result;
        }

        /// <summary>
        /// Sends only Type and reports the outcome through the same bool? ReturnValue as the Set
        /// methods.
        /// </summary>
        public bool? DeleteElement(System.Nullable<UInt32> Type)
        {
            System.Management.ManagementBaseObject mboParams = ManagementObject.GetMethodParameters("DeleteElement");

            mboParams[@"Type"] = Type;

            System.Management.ManagementBaseObject mboResult = ManagementObject.InvokeMethod("DeleteElement", mboParams, null);

            bool? result = mboResult.Properties[@"ReturnValue"].Value as bool?;

            return result;
        }

        #endregion
    }
}
