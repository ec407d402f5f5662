/*
 * Wraps one WMI object of class MSMCAEvent_MemoryHierarchyError from the Root\WMI namespace and
 * exposes its properties as typed, nullable C# properties. Every accessor reads or writes the
 * wrapped ManagementObject by property name, so the wrapper keeps no state beyond that one
 * reference. The static GetInstances connects to a machine, runs a select over the class with an
 * optional where clause, and wraps each returned object. The constructor can also wrap an object
 * obtained some other way. Byte-array properties go through a conversion helper on
 * CIM_VolatileStorage instead of a plain cast.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;

    //Event registration name: MSMCAEvent_MemoryHierarchyError [Dynamic , Provider , Locale(1033)]
    public class MSMCAEvent_MemoryHierarchyError
    {
        /// <summary>
        /// Holds every property value; it must be non-null before any accessor runs, or that
        /// accessor throws NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public Boolean? Active
        {
            get
            {
                // The as cast gives null both when WMI reports no value and when the value is
                // boxed as a type other than Boolean, so null alone does not prove the property is
                // empty.
                return ManagementObject["Active"] as Boolean?;
            }
            set
            {
                // Changes only the in-memory property of the wrapped object; this class never
                // calls Put, so nothing is written back to WMI from here.
                ManagementObject["Active"] = value;
            }
        }

        public UInt32? AdditionalErrors
        {
            get
            {
                return ManagementObject["AdditionalErrors"] as UInt32?;
            }
            set
            {
                ManagementObject["AdditionalErrors"] = value;
            }
        }

        public UInt64? Address
        {
            get
            {
                return ManagementObject["Address"] as UInt64?;
            }
            set
            {
                ManagementObject["Address"] = value;
            }
        }

        public UInt32? Cpu
        {
            get
            {
                return ManagementObject["Cpu"] as UInt32?;
            }
            set
            {
                ManagementObject["Cpu"] = value;
            }
        }

        public Byte? ErrorSeverity
        {
            get
            {
                // A value boxed as any type other than Byte, for example UInt32, makes this return
                // null rather than a converted number.
                return ManagementObject["ErrorSeverity"] as Byte?;
            }
            set
            {
                ManagementObject["ErrorSeverity"] = value;
            }
        }

        public String InstanceName
        {
            get
            {
                return ManagementObject["InstanceName"] as String;
            }
            set
            {
                ManagementObject["InstanceName"] = value;
            }
        }

        public UInt32? LogToEventlog
        {
            get
            {
                return ManagementObject["LogToEventlog"] as UInt32?;
            }
            set
            {
                ManagementObject["LogToEventlog"] = value;
            }
        }

        public UInt32? MemoryHierarchyLevel
        {
            get
            {
                return ManagementObject["MemoryHierarchyLevel"] as UInt32?;
            }
            set
            {
                ManagementObject["MemoryHierarchyLevel"] = value;
            }
        }

        public Byte?[] RawRecord
        {
            get
            {
                // A plain as cast to Byte?[] cannot turn a byte[] into Byte?[], since C# has no
                // such array conversion, so the value is handed to the shared
                // CIM_VolatileStorage.ToNullableByteArray helper instead.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["RawRecord"]);
            }
            set
            {
                // Stores the Byte?[] exactly as given, without the conversion the getter applies.
                ManagementObject["RawRecord"] = value;
            }
        }

        public UInt64? RecordId
        {
            get
            {
                return ManagementObject["RecordId"] as UInt64?;
            }
            set
            {
                ManagementObject["RecordId"] = value;
            }
        }

        public UInt32? RequestType
        {
            get
            {
                return ManagementObject["RequestType"] as UInt32?;
            }
            set
            {
                ManagementObject["RequestType"] = value;
            }
        }

        public Byte?[] SECURITY_DESCRIPTOR
        {
            get
            {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set
            {
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }

        public UInt32? Size
        {
            get
            {
                return ManagementObject["Size"] as UInt32?;
            }
            set
            {
                ManagementObject["Size"] = value;
            }
        }

        public UInt64? TIME_CREATED
        {
            get
            {
                return ManagementObject["TIME_CREATED"] as UInt64?;
            }
            set
            {
                ManagementObject["TIME_CREATED"] = value;
            }
        }

        public UInt32? TransactionType
        {
            get
            {
                return ManagementObject["TransactionType"] as UInt32?;
            }
            set
            {
                ManagementObject["TransactionType"] = value;
            }
        }

        public UInt32? Type
        {
            get
            {
                return ManagementObject["Type"] as UInt32?;
            }
            set
            {
                ManagementObject["Type"] = value;
            }
        }

        //Enables you to wrap an existing management object, so you can get access to the available properties
        public MSMCAEvent_MemoryHierarchyError(ManagementObject obj)
        {
            // obj is stored without a null check; a null here makes every later accessor throw.
            ManagementObject = obj;
        }

        /// <summary>
        /// computerName "." targets the local machine, filter is WQL condition text without the
        /// where keyword, and connectTimeout is counted in minutes.
        /// </summary>
        public static System.Collections.Generic.IList<MSMCAEvent_MemoryHierarchyError> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSMCAEvent_MemoryHierarchyError> instances = new System.Collections.Generic.List<MSMCAEvent_MemoryHierarchyError>();
            // With the default computerName this builds \\.\Root\WMI; a name such as SRV01 gives
            // \\SRV01\Root\WMI.
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // Connect runs before the searcher timeout is set, so that timeout does not bound this
            // call; no exception is caught, so connection failures reach the caller.
            scope.Connect();

            string query = "select * from MSMCAEvent_MemoryHierarchyError";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim and must be valid WQL: filter Cpu = 0 gives
                // select * from MSMCAEvent_MemoryHierarchyError where Cpu = 0.
                query = query + " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so the
            // default 20 means a 20-minute query timeout.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Enumerating Get runs the query; each returned object is wrapped and added, so the
            // list is complete before the method returns.
            foreach (ManagementObject obj in searcher.Get())
            {
                instances.Add(new MSMCAEvent_MemoryHierarchyError(obj));
            }

            // No matches yield an empty list, not null.
            return instances;
        }
    }
}
