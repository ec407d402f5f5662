/*
 * Wraps one WMI object of class MSNdis_StatusOperationalStatus from Root\WMI and exposes its
 * properties as typed nullable C# properties. Each accessor reads or writes the wrapped
 * ManagementObject by property name, so the wrapper holds no other state. GetInstances connects to
 * a machine, queries the class with an optional where clause and wraps each result. Byte-array
 * properties are converted through the CIM_VolatileStorage helper rather than cast.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;

    //Event registration name: MSNdis_StatusOperationalStatus [Dynamic , Provider , Locale(1033)]
    //Status OperationalStatus Indication
    public class MSNdis_StatusOperationalStatus
    {
        /// <summary>
        /// Must be non-null before any accessor runs, or a NullReferenceException follows.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public Boolean? Active
        {
            get
            {
                return ManagementObject["Active"] as Boolean?;
            }
            set
            {
                ManagementObject["Active"] = value;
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

        public Byte?[] NdisOperationalStatusStatusIndication
        {
            get
            {
                // as Byte?[] cannot convert a byte[] value, so the CIM_VolatileStorage helper
                // produces the Byte?[] result.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["NdisOperationalStatusStatusIndication"]);
            }
            set
            {
                ManagementObject["NdisOperationalStatusStatusIndication"] = value;
            }
        }

        public UInt32? NumberElements
        {
            get
            {
                // Read separately; this class does not relate it to the byte array's length.
                return ManagementObject["NumberElements"] as UInt32?;
            }
            set
            {
                ManagementObject["NumberElements"] = value;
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

        //Enables you to wrap an existing management object, so you can get access to the available properties
        public MSNdis_StatusOperationalStatus(ManagementObject obj)
        {
            // No null check: a null obj is kept and makes later accessors throw.
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<MSNdis_StatusOperationalStatus> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSNdis_StatusOperationalStatus> instances = new System.Collections.Generic.List<MSNdis_StatusOperationalStatus>();
            // The default "." builds \\.\Root\WMI; errors from Connect are not caught.
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            string query = "select * from MSNdis_StatusOperationalStatus";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended as given: NumberElements = 1 gives select * from
                // MSNdis_StatusOperationalStatus where NumberElements = 1.
                query = query + " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            // TimeSpan(0, connectTimeout, 0) treats connectTimeout as minutes, so the default is
            // 20 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject obj in searcher.Get())
            {
                // One wrapper per returned object; an empty result leaves an empty list, not null.
                instances.Add(new MSNdis_StatusOperationalStatus(obj));
            }

            return instances;
        }
    }
}
