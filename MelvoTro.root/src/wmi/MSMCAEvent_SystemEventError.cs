/*
 * Wraps one WMI object of class MSMCAEvent_SystemEventError from Root\WMI and exposes its
 * properties, including the SEL_ group, as typed nullable C# properties. Each accessor reads or
 * writes the wrapped ManagementObject by property name; no other state is kept. GetInstances
 * connects to the chosen machine, builds a select with an optional where clause, and wraps every
 * result. It runs its searcher and result collection inside using blocks. Byte-array properties
 * are converted through the CIM_VolatileStorage helper, while scalar properties use as casts that
 * yield null on a missing or differently typed value.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;

    //Event registration name: MSMCAEvent_SystemEventError [Dynamic , Provider , Locale(1033)]
    public class MSMCAEvent_SystemEventError
    {
        /// <summary>
        /// All accessors dereference this; with null, any property access throws
        /// NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public Boolean? Active
        {
            get
            {
                // as Boolean? gives null when the value is absent or is boxed as another type, so
                // callers cannot tell those two cases apart from the result.
                return ManagementObject["Active"] as Boolean?;
            }
            set
            {
                // Only the wrapped object's in-memory value changes; this class never calls Put to
                // send it back to WMI.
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
                // A value boxed as anything but Byte makes this null instead of converting it.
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

        public Byte?[] RawRecord
        {
            get
            {
                // as Byte?[] cannot convert a byte[] value, so the shared
                // CIM_VolatileStorage.ToNullableByteArray helper produces the Byte?[] result.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["RawRecord"]);
            }
            set
            {
                // The setter stores the given array directly, without the getter's conversion.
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

        public Byte? SEL_DATA1
        {
            get
            {
                // Each SEL_ byte property follows the same rule: a Byte value comes back as is,
                // anything else or nothing gives null.
                return ManagementObject["SEL_DATA1"] as Byte?;
            }
            set
            {
                ManagementObject["SEL_DATA1"] = value;
            }
        }

        public Byte? SEL_DATA2
        {
            get
            {
                return ManagementObject["SEL_DATA2"] as Byte?;
            }
            set
            {
                ManagementObject["SEL_DATA2"] = value;
            }
        }

        public Byte? SEL_DATA3
        {
            get
            {
                return ManagementObject["SEL_DATA3"] as Byte?;
            }
            set
            {
                ManagementObject["SEL_DATA3"] = value;
            }
        }

        public Byte? SEL_EVENT_DIR_TYPE
        {
            get
            {
                return ManagementObject["SEL_EVENT_DIR_TYPE"] as Byte?;
            }
            set
            {
                ManagementObject["SEL_EVENT_DIR_TYPE"] = value;
            }
        }

        public Byte? SEL_EVM_REV
        {
            get
            {
                return ManagementObject["SEL_EVM_REV"] as Byte?;
            }
            set
            {
                ManagementObject["SEL_EVM_REV"] = value;
            }
        }

        public UInt32? SEL_GENERATOR_ID
        {
            get
            {
                // The cast requires the value to be boxed as UInt32 exactly; a UInt16 or Int32
                // value gives null.
                return ManagementObject["SEL_GENERATOR_ID"] as UInt32?;
            }
            set
            {
                ManagementObject["SEL_GENERATOR_ID"] = value;
            }
        }

        public UInt32? SEL_RECORD_ID
        {
            get
            {
                return ManagementObject["SEL_RECORD_ID"] as UInt32?;
            }
            set
            {
                ManagementObject["SEL_RECORD_ID"] = value;
            }
        }

        public Byte? SEL_RECORD_TYPE
        {
            get
            {
                return ManagementObject["SEL_RECORD_TYPE"] as Byte?;
            }
            set
            {
                ManagementObject["SEL_RECORD_TYPE"] = value;
            }
        }

        public Byte? SEL_SENSOR_NUM
        {
            get
            {
                return ManagementObject["SEL_SENSOR_NUM"] as Byte?;
            }
            set
            {
                ManagementObject["SEL_SENSOR_NUM"] = value;
            }
        }

        public Byte? SEL_SENSOR_TYPE
        {
            get
            {
                return ManagementObject["SEL_SENSOR_TYPE"] as Byte?;
            }
            set
            {
                ManagementObject["SEL_SENSOR_TYPE"] = value;
            }
        }

        public UInt64? SEL_TIME_STAMP
        {
            get
            {
                // as UInt64? gives null unless the stored value is boxed as UInt64.
                return ManagementObject["SEL_TIME_STAMP"] as UInt64?;
            }
            set
            {
                ManagementObject["SEL_TIME_STAMP"] = value;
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

        public UInt64? VALIDATION_BITS
        {
            get
            {
                // Returned as a raw UInt64 with no interpretation of its bits in this class.
                return ManagementObject["VALIDATION_BITS"] as UInt64?;
            }
            set
            {
                ManagementObject["VALIDATION_BITS"] = value;
            }
        }

        //Enables you to wrap an existing management object, so you can get access to the available properties
        public MSMCAEvent_SystemEventError(ManagementObject obj)
        {
            // obj is stored without a null check; later accessors throw if it was null.
            ManagementObject = obj;
        }

        /// <summary>
        /// Defaults: "." for the local machine, no filter, and a timeout of 20 minutes.
        /// </summary>
        public static System.Collections.Generic.IList<MSMCAEvent_SystemEventError> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSMCAEvent_SystemEventError> instances = new System.Collections.Generic.List<MSMCAEvent_SystemEventError>();
            // The default "." yields the scope path \\.\Root\WMI.
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // Connecting happens before the searcher exists, so the timeout below does not apply
            // here; failures are not caught and reach the caller.
            scope.Connect();

            string query = "select * from MSMCAEvent_SystemEventError";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text is appended verbatim: SEL_SENSOR_NUM = 3 gives select * from
                // MSMCAEvent_SystemEventError where SEL_SENSOR_NUM = 3.
                query = query + " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(query);
            // The using blocks release the searcher and result collection once the loop has
            // wrapped every object.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                // TimeSpan(0, connectTimeout, 0) counts connectTimeout as minutes, so 20 means 20
                // minutes.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (ManagementObjectCollection results = searcher.Get())
                {
                    // Enumerating the collection runs the query; each object becomes one wrapper
                    // in the list.
                    foreach (ManagementObject obj in results)
                    {
                        instances.Add(new MSMCAEvent_SystemEventError(obj));
                    }
                }
            }

            // An empty query result returns an empty list, not null.
            return instances;
        }
    }
}
