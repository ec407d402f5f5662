/*
 * Wraps WMI MSNdis_StatusMediaDisconnect objects from Root\WMI so that callers get nullable typed
 * properties in place of raw indexer lookups. GetInstances connects to a machine, selects every
 * instance, optionally narrowed by a WQL condition, and returns them as wrappers. Each access goes
 * back to the held ManagementObject, so property values always reflect that object's current
 * contents.
 */
namespace MelvoTro.root.wmi
{
    public class MSNdis_StatusMediaDisconnect
    {

        /// <summary>
        /// Every property reads or writes through this object; no copy of its values is kept.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }

        public bool? Active
        {
            get
            {
                // The as cast yields null for a missing value and for a value whose boxed type is
                // not bool.
                return ManagementObject["Active"] as bool?; 
            }
            set
            {
                 ManagementObject["Active"] = value; 
            }
        }
        public string InstanceName
        {
            get
            {
                return ManagementObject["InstanceName"] as string; 
            }
            set
            {
                 ManagementObject["InstanceName"] = value; 
            }
        }
        public byte?[] SECURITY_DESCRIPTOR
        {
            get
            {
                // The raw value is passed to CIM_VolatileStorage.ToNullableByteArray for
                // conversion.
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
        
        public MSNdis_StatusMediaDisconnect(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<MSNdis_StatusMediaDisconnect> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSNdis_StatusMediaDisconnect> ret = new System.Collections.Generic.List<MSNdis_StatusMediaDisconnect>();
            // Concatenation gives \\computerName\Root\WMI; the default "." selects the local
            // machine.
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            string query = @"select * from MSNdis_StatusMediaDisconnect";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended verbatim after " where ", e.g. "Active = TRUE" restricts
                // the result to active instances.
                query += " where " + filter;
            }

            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            // The timeout takes connectTimeout in minutes, so 20 means 20 minutes.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject obj in searcher.Get())
            {
                ret.Add(new MSNdis_StatusMediaDisconnect(obj));
            }
            // When the query finds nothing, the result is an empty list.
            return ret;
        }
        
    }
}
