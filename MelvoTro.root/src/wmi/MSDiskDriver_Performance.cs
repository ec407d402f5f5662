/*
 * Exposes MSDiskDriver_Performance objects from Root\WMI through a wrapper whose properties read
 * and write named values on one ManagementObject. Three values are cast to bool? or string, and
 * PerfData is left as an untyped object. GetInstances builds and runs a select query against a
 * chosen machine and returns the wrapped results in a new list.
 */
namespace MelvoTro.root.wmi
{
    public class MSDiskDriver_Performance
    {
        public MSDiskDriver_Performance(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Property <c>Active</c>
        /// </summary>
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

        /// <summary>
        /// Property <c>DeviceName</c>
        /// </summary>
        public string DeviceName
        {
            get
            {
                // DeviceName and InstanceName are read with as string, so a null or non-string
                // value gives null.
                return ManagementObject["DeviceName"] as string;
            }

            set
            {
                ManagementObject["DeviceName"] = value;
            }
        }

        /// <summary>
        /// Property <c>InstanceName</c>
        /// </summary>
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

        /// <summary>
        /// Property <c>PerfData</c>
        /// </summary>
        public object PerfData
        {
            get
            {
                // No cast is applied here, so the caller receives whatever object the indexer
                // returns, or null, and must test its type itself.
                return ManagementObject["PerfData"];
            }

            set
            {
                ManagementObject["PerfData"] = value;
            }
        }

        public static System.Collections.Generic.IList<MSDiskDriver_Performance> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new System.Collections.Generic.List<MSDiskDriver_Performance>();
            // The default computerName "." gives \\.\Root\WMI. Connect throws if the scope cannot
            // be opened.
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            
            var queryString = "select * from MSDiskDriver_Performance";

            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var queryObj = new System.Management.ObjectQuery(queryString);
            var searcher = new System.Management.ManagementObjectSearcher(scope, queryObj);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            // Get runs the query, and the loop wraps each object in order; an empty result leaves
            // the list empty.
            foreach (System.Management.ManagementObject managementObject in searcher.Get())
            {
                list.Add(new MSDiskDriver_Performance(managementObject));
            }

            return list;
        }
    }
}
