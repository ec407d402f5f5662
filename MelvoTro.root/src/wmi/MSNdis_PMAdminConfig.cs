/*
 * Wraps MSNdis_PMAdminConfig instances from Root\WMI. GetInstances fetches them with an optional
 * WQL filter, and the properties forward to the wrapped ManagementObject by property name.
 * PMAdminConfigParam is exposed untyped.
 */
using System.Management;
namespace MelvoTro.root.wmi
{
    using System;

    public class MSNdis_PMAdminConfig
    {
        public ManagementObject ManagementObject { get; set; }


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

        public object PMAdminConfigParam
        {
            get
            {
                // Returned exactly as WMI holds it, with no conversion or cast.
                return ManagementObject["PMAdminConfigParam"];
            }
            set
            {
                // Any object can be assigned here. WMI checks the type only if the object is later
                // written back with Put.
                ManagementObject["PMAdminConfigParam"] = value;
            }
        }

        public MSNdis_PMAdminConfig(ManagementObject obj) { ManagementObject = obj; }

        public static System.Collections.Generic.IList<MSNdis_PMAdminConfig> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<MSNdis_PMAdminConfig>();
            var sc = new ManagementScope($@"\\{computerName}\Root\WMI");
            // Connection failures throw here, so the caller gets an exception instead of an empty
            // list.
            sc.Connect();
            string QueryString = @"select * from MSNdis_PMAdminConfig";
            if (!string.IsNullOrEmpty(filter))
            {
                QueryString += @" where " + filter;
            }
            var Query = new ObjectQuery(QueryString);
            var QueryResults = new ManagementObjectSearcher(sc, Query);
            QueryResults.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach(ManagementObject m in QueryResults.Get())
            {
                list.Add(new MSNdis_PMAdminConfig(m));
            }

            return list;
        }
    }
}
