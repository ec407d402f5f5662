/*
 * Wraps a WMI Win32_ODBCAttribute instance so its Attribute, Caption, Description, Driver,
 * SettingID and Value entries read and write as C# strings on the underlying ManagementObject. The
 * static GetInstances method connects to root\cimv2 on the chosen machine, runs a select with an
 * optional WQL condition, and wraps each match. Unlike some sibling wrappers, it disposes the
 * searcher and the result collection once the list is built. Property writes stay local, since
 * nothing here calls Put.
 */
namespace MelvoTro.root.cimv2
{
    public class Win32_ODBCAttribute
    {
        /// <summary>
        /// The only state in the class. Each data property indexes into it, so it must be set
        /// before any property is read.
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
        /// Returns null when WMI reports no Attribute, because a null object cast to string stays
        /// null.
        /// </summary>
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
        
        public string Driver
        {
            get
            {
                return ((string)(ManagementObject["Driver"]));
            }
            set
            {
                ManagementObject["Driver"] = value;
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
        /// Stored and returned as text exactly as WMI provides it, with no conversion to a typed
        /// value.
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
        /// Keeps the reference without copying it, so changes made through this wrapper are visible
        /// to anyone else holding the same ManagementObject.
        /// </summary>
        public Win32_ODBCAttribute(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the objects on the system.
        public static System.Collections.Generic.IList<Win32_ODBCAttribute> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<Win32_ODBCAttribute> instances = new System.Collections.Generic.List<Win32_ODBCAttribute>();
            // "." selects the local machine, and a host name selects that machine's root\cimv2
            // namespace.
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string query = "select * from Win32_ODBCAttribute";
            // Skips the WHERE clause for null or "". Otherwise the filter is appended unescaped,
            // for example "Driver like '%SQL%'" gives "select * from Win32_ODBCAttribute where
            // Driver like '%SQL%'".
            if ((!string.IsNullOrEmpty(filter)))
            {
                query = query + " where " + filter;
            }
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            // The using block disposes the searcher when the results have been copied out,
            // including when enumeration throws.
            using (System.Management.ManagementObjectSearcher search = new System.Management.ManagementObjectSearcher(scope, objectQuery))
            {
                // connectTimeout lands in the minutes position of TimeSpan(hours, minutes,
                // seconds), so the default allows twenty minutes for the search.
                search.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                
                // The collection is also disposed at the end of the block. The wrappers keep their
                // own references to each ManagementObject added inside it.
                using (System.Management.ManagementObjectCollection results = search.Get())
                {
                    foreach (System.Management.ManagementObject instance in results)
                    {
                        instances.Add(new Win32_ODBCAttribute(instance));
                    }
                }
            }
            // No matches returns an empty list. Failures to connect or query propagate as
            // exceptions instead of a partial result.
            return instances;
        }
    }
}
