/*
 * Wraps one WMI object of class MS_SM_TargetEvent from Root\WMI and exposes its properties as
 * typed nullable C# properties. Each accessor reads or writes the wrapped ManagementObject by
 * property name, and the wrapper keeps nothing else. GetInstances connects to a machine, queries
 * the class with an optional where clause, and wraps every result inside using blocks that release
 * the searcher and its results. The byte-array properties all go through the CIM_VolatileStorage
 * conversion helper, while scalars use as casts.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;

    //Event registration name: MS_SM_TargetEvent [Dynamic , Provider , Locale(1033)]
    public class MS_SM_TargetEvent
    {
        /// <summary>
        /// Every accessor dereferences this; it must be non-null before any property is used.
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

        public Byte?[] DiscoveredPortWWN
        {
            get
            {
                // as Byte?[] cannot convert a byte[] value, so each byte-array property here
                // relies on the CIM_VolatileStorage helper for the Byte?[] result.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["DiscoveredPortWWN"]);
            }
            set
            {
                ManagementObject["DiscoveredPortWWN"] = value;
            }
        }

        public Byte?[] DomainPortWWN
        {
            get
            {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["DomainPortWWN"]);
            }
            set
            {
                ManagementObject["DomainPortWWN"] = value;
            }
        }

        public UInt32? EventType
        {
            get
            {
                // Gives null unless the value is boxed as UInt32 exactly; the number is returned
                // without interpretation.
                return ManagementObject["EventType"] as UInt32?;
            }
            set
            {
                ManagementObject["EventType"] = value;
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

        public Byte?[] PortWWN
        {
            get
            {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["PortWWN"]);
            }
            set
            {
                ManagementObject["PortWWN"] = value;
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
        public MS_SM_TargetEvent(ManagementObject obj)
        {
            // obj is stored unchecked; a null makes later accessors throw.
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<MS_SM_TargetEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MS_SM_TargetEvent> instances = new System.Collections.Generic.List<MS_SM_TargetEvent>();
            // With computerName "." the path is \\.\Root\WMI; Connect failures propagate to the
            // caller.
            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            string query = "select * from MS_SM_TargetEvent";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim: EventType = 1 gives select * from
                // MS_SM_TargetEvent where EventType = 1.
                query = query + " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(query);
            // The using block releases the searcher after the results have been copied into the
            // list.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery))
            {
                // connectTimeout is placed in the minutes slot of TimeSpan, so the default 20
                // gives a 20-minute query timeout set after Connect.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                // Enumerating this collection runs the query; it is released once every object has
                // been wrapped.
                using (ManagementObjectCollection results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        instances.Add(new MS_SM_TargetEvent(obj));
                    }
                }
            }

            // An empty query result returns an empty list, not null.
            return instances;
        }
    }
}
