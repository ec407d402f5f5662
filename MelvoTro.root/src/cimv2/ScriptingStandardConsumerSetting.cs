/*
 * Wraps one WMI ScriptingStandardConsumerSetting instance from the root\cimv2 namespace and
 * exposes its properties as typed C# properties that read from and write into that wrapped object.
 * The static GetInstances method connects to a machine, runs a WQL select, and wraps each returned
 * instance. The usual order is GetInstances first, then property access on the results. Property
 * writes change only the in-memory object, and nothing in this class calls Put to send them back
 * to WMI.
 */
namespace MelvoTro.root.cimv2
{
    public class ScriptingStandardConsumerSetting
    {
        /// <summary>
        /// Backing store for the wrapped instance. Every property below reads and writes through
        /// it, so it must be non-null before any of them is used.
        /// </summary>
        private System.Management.ManagementObject privateManagementObject;
        public System.Management.ManagementObject ManagementObject
        {
            get
            {
                return privateManagementObject;
            }
            set
            {
                privateManagementObject = value;
            }
        }

        /// <summary>
        /// String getters cast the raw value, so a property that WMI reports as null comes back as
        /// null rather than throwing.
        /// </summary>
        public string Caption
        {
            get
            {
                return ((string)(ManagementObject["Caption"]));
            }
            set
            {
                ManagementObject["Caption"] = value;
            }
        }
        
        public string Description
        {
            get
            {
                return ((string)(ManagementObject["Description"]));
            }
            set
            {
                ManagementObject["Description"] = value;
            }
        }
        
        /// <summary>
        /// The unboxing cast succeeds only when the stored value is a boxed uint or null. A null
        /// property yields a Nullable with no value.
        /// </summary>
        public System.Nullable<uint> MaximumScripts
        {
            get
            {
                return ((System.Nullable<uint>)(ManagementObject["MaximumScripts"]));
            }
            set
            {
                ManagementObject["MaximumScripts"] = value;
            }
        }
        
        public string SettingID
        {
            get
            {
                return ((string)(ManagementObject["SettingID"]));
            }
            set
            {
                ManagementObject["SettingID"] = value;
            }
        }
        
        public System.Nullable<uint> Timeout
        {
            get
            {
                return ((System.Nullable<uint>)(ManagementObject["Timeout"]));
            }
            set
            {
                ManagementObject["Timeout"] = value;
            }
        }
        /// <summary>
        /// Keeps the given object as it is, with no null check. A null argument makes later
        /// property access throw NullReferenceException.
        /// </summary>
        public ScriptingStandardConsumerSetting(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the objects on the system.
        public static System.Collections.Generic.IList<ScriptingStandardConsumerSetting> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<ScriptingStandardConsumerSetting> instances = new System.Collections.Generic.List<ScriptingStandardConsumerSetting>();
            // A computerName of "." gives \\.\root\cimv2, which is the local machine. Any other
            // name targets that host.
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connecting first means an unreachable host or an access failure throws here, before
            // any query is built.
            scope.Connect();
            string query = "select * from ScriptingStandardConsumerSetting";
            // A null or empty filter leaves the query unconditioned. Otherwise the text is
            // appended verbatim as the WQL WHERE clause: for example, filter "Timeout > 0" gives
            // "select * from ScriptingStandardConsumerSetting where Timeout > 0".
            if ((!string.IsNullOrEmpty(filter)))
            {
                query = query + " where " + filter;
            }
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher search = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, so the
            // default 20 means twenty minutes. It bounds the search only; the Connect call above
            // runs under the scope's own options.
            search.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            
            // Each result is wrapped and added as enumeration proceeds, so an empty result set
            // returns an empty list, never null.
            foreach (System.Management.ManagementObject instance in search.Get())
            {
                instances.Add(new ScriptingStandardConsumerSetting(instance));
            }
            return instances;
        }
    }
}
