/*
 * Wraps WMI MSiSCSI_InitiatorInstanceFailureEvent objects from Root\WMI and exposes the failure
 * type, the remote node name and common event fields as nullable typed properties. GetInstances
 * connects, selects the class with an optional where clause, and wraps each result. Every getter
 * and setter works on the held ManagementObject at the moment it is called, so the wrapper carries
 * no state of its own.
 */
namespace MelvoTro.root.wmi
{
    public class MSiSCSI_InitiatorInstanceFailureEvent
    {

        /// <summary>
        /// This reference is the only state; properties dereference it without a null check.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public bool? Active
        {
            get
            {
                return ManagementObject["Active"] as bool?; 
            }
            set
            {
                 ManagementObject["Active"] = value; 
            }
        }
        public byte? FailureType
        {
            get
            {
                // FailureType is read as byte?; a value stored as any wider integer type yields
                // null rather than being narrowed.
                return ManagementObject["FailureType"] as byte?; 
            }
            set
            {
                 ManagementObject["FailureType"] = value; 
            }
        }
        public string InstanceName
        {
            get
            {
                // The as cast turns a missing or non-string value into null.
                return ManagementObject["InstanceName"] as string; 
            }
            set
            {
                 ManagementObject["InstanceName"] = value; 
            }
        }
        public string RemoteNodeName
        {
            get
            {
                // Read the same way as InstanceName: null when unset or not a string.
                return ManagementObject["RemoteNodeName"] as string; 
            }
            set
            {
                 ManagementObject["RemoteNodeName"] = value; 
            }
        }
        public byte?[] SECURITY_DESCRIPTOR
        {
            get
            {
                // CIM_VolatileStorage.ToNullableByteArray performs the conversion of the raw
                // value.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); 
            }
            set
            {
                 ManagementObject["SECURITY_DESCRIPTOR"] = value; 
            }
        }
        public ulong? TIME_CREATED
        {
            get
            {
                return ManagementObject["TIME_CREATED"] as ulong?; 
            }
            set
            {
                 ManagementObject["TIME_CREATED"] = value; 
            }
        }
        
        public MSiSCSI_InitiatorInstanceFailureEvent(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<MSiSCSI_InitiatorInstanceFailureEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSiSCSI_InitiatorInstanceFailureEvent> ret = new System.Collections.Generic.List<MSiSCSI_InitiatorInstanceFailureEvent>();
            // Concatenation gives \\computerName\Root\WMI; with "." this is the local machine.
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect is called before the searcher exists, so connection errors surface here as
            // exceptions.
            scope.Connect();
            string query = @"select * from MSiSCSI_InitiatorInstanceFailureEvent";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text becomes the where clause as is, e.g. "FailureType = 1" gives
                // select * from MSiSCSI_InitiatorInstanceFailureEvent where FailureType = 1.
                query += " where " + filter;
            }

            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            // connectTimeout fills the minutes slot of TimeSpan(hours, minutes, seconds), so 20
            // means 20 minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject obj in searcher.Get())
            {
                ret.Add(new MSiSCSI_InitiatorInstanceFailureEvent(obj));
            }
            // Returns an empty list when nothing matches.
            return ret;
        }
        
    }
}
