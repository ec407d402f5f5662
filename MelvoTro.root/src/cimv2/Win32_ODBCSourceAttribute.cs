/*
 * Gives typed access to a WMI Win32_ODBCSourceAttribute instance. Attribute, Caption, DataSource,
 * Description, SettingID and Value are each read from or written to the same-named entry of the
 * wrapped ManagementObject as strings. The static GetInstances method connects to root\cimv2 on
 * the target machine, selects instances with an optional WQL condition, and returns them wrapped
 * in a list. Setters only change the local object, because no code here writes back to WMI.
 */
namespace MelvoTro.root.cimv2
{
    public class Win32_ODBCSourceAttribute
    {
        /// <summary>
        /// Every accessor dereferences this field, so a null value turns each property read or
        /// write into a NullReferenceException.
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

        public string Attribute
        {
            get
            {
                return ((string)(ManagementObject["Attribute"]));
            }
            set
            {
                ManagementObject["Attribute"] = value;
            }
        }
        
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
        
        /// <summary>
        /// Returns null when the instance has no DataSource, since casting a null object to string
        /// gives null.
        /// </summary>
        public string DataSource
        {
            get
            {
                return ((string)(ManagementObject["DataSource"]));
            }
            set
            {
                ManagementObject["DataSource"] = value;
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
        
        /// <summary>
        /// The value is exchanged as raw text. Nothing here interprets or validates it.
        /// </summary>
        public string Value
        {
            get
            {
                return ((string)(ManagementObject["Value"]));
            }
            set
            {
                ManagementObject["Value"] = value;
            }
        }
        /// <summary>
        /// Accepts the object as given, with no null check or copy.
        /// </summary>
        public Win32_ODBCSourceAttribute(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the objects on the system.
        public static System.Collections.Generic.IList<Win32_ODBCSourceAttribute> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<Win32_ODBCSourceAttribute> instances = new System.Collections.Generic.List<Win32_ODBCSourceAttribute>();
            // The scope path becomes \\.\root\cimv2 for the default ".", which is the local
            // machine.
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string query = "select * from Win32_ODBCSourceAttribute";
            // Null or empty means no WHERE clause. Any other text is placed after "where"
            // unchanged: for example, "DataSource = 'X'" gives "select * from
            // Win32_ODBCSourceAttribute where DataSource = 'X'".
            if ((!string.IsNullOrEmpty(filter)))
            {
                query = query + " where " + filter;
            }
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher search = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            // Because TimeSpan here is (hours, minutes, seconds), connectTimeout counts minutes,
            // so the default is twenty minutes for the search.
            search.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            
            // Get() executes the query, and each instance it yields is wrapped in enumeration
            // order. An empty result leaves the list empty.
            foreach (System.Management.ManagementObject instance in search.Get())
            {
                instances.Add(new Win32_ODBCSourceAttribute(instance));
            }
            return instances;
        }
    }
}
