/*
 * Wraps WMI Win32_StartupCommand objects from root\cimv2, whose data properties are all strings
 * read from or written to the wrapped ManagementObject by name. GetInstances queries the class
 * with an optional where clause, wraps each result, and disposes its searcher and collection
 * through using blocks.
 */
namespace MelvoTro.root.cimv2 { 
    public class Win32_StartupCommand {
        public System.Management.ManagementObject ManagementObject {
            get;
            set;
        }

        public string Caption {
            get {
                // Each getter's as string cast makes both a missing value and a non-string value
                // read as null.
                return ManagementObject["Caption"] as string;
            }
            set {
                // Writes change only the local object; WMI sees them only after a Put on
                // ManagementObject.
                ManagementObject["Caption"] = value;
            }
        }

        public string Command {
            get {
                return ManagementObject["Command"] as string;
            }
            set {
                ManagementObject["Command"] = value;
            }
        }

        public string Description {
            get {
                return ManagementObject["Description"] as string;
            }
            set {
                ManagementObject["Description"] = value;
            }
        }

        public string Location {
            get {
                return ManagementObject["Location"] as string;
            }
            set {
                ManagementObject["Location"] = value;
            }
        }

        public string Name {
            get {
                return ManagementObject["Name"] as string;
            }
            set {
                ManagementObject["Name"] = value;
            }
        }

        public string SettingID {
            get {
                return ManagementObject["SettingID"] as string;
            }
            set {
                ManagementObject["SettingID"] = value;
            }
        }

        public string User {
            get {
                return ManagementObject["User"] as string;
            }
            set {
                ManagementObject["User"] = value;
            }
        }

        public string UserSID {
            get {
                return ManagementObject["UserSID"] as string;
            }
            set {
                ManagementObject["UserSID"] = value;
            }
        }

        /// <summary>
        /// obj is kept by reference; with null, every property access throws
        /// NullReferenceException.
        /// </summary>
        public Win32_StartupCommand(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<Win32_StartupCommand> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            
            var result = new System.Collections.Generic.List<Win32_StartupCommand>();
            
            // The default "." means \\.\root\cimv2 on this machine.
            System.Management.ManagementScope mScope = new System.Management.ManagementScope(string.Format(@"\\{0}\root\cimv2", computerName));
            mScope.Connect();

            var queryString = "select * from Win32_StartupCommand";

            // A null or empty filter adds no where clause; otherwise, for example, User = 'x'
            // gives select * from Win32_StartupCommand where User = 'x'.
            if(!string.IsNullOrEmpty(filter))
                queryString += " where " + filter;

            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(queryString);

            // Disposal runs even if the query throws.
            using(System.Management.ManagementObjectSearcher mSearcher = new System.Management.ManagementObjectSearcher(mScope, objectQuery))
            {
                // connectTimeout counts minutes, 20 by default, and is set on the search, not on
                // the Connect call.
                mSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                // The collection is disposed before the searcher, once all results are wrapped.
                using(System.Management.ManagementObjectCollection mCollection = mSearcher.Get())
                {
                    foreach(System.Management.ManagementObject obj in mCollection)
                    {
                        var instance = new Win32_StartupCommand(obj);

                        // Results are appended in enumeration order; if there are none, the list
                        // is empty.
                        result.Add(instance);
                    }
                }
            }

            return result;
        }
    }
}
