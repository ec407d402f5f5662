/*
 * Maps each WMI Win32_BootConfiguration object in root\cimv2 to a class whose data properties are
 * all strings read from or written to the wrapped ManagementObject. GetInstances connects, runs a
 * select with an optional where clause, and wraps each result.
 */
namespace MelvoTro.root.cimv2 { 
    public class Win32_BootConfiguration {
        public System.Management.ManagementObject ManagementObject {
            get;
            set;
        }

        public string BootDirectory {
            get {
                // Every getter uses as string, so a missing value and a value of any other type
                // both read as null.
                return ManagementObject["BootDirectory"] as string;
            }
            set {
                // The assignment touches only the local object; WMI sees it only after a Put on
                // ManagementObject.
                ManagementObject["BootDirectory"] = value;
            }
        }

        public string Caption {
            get {
                return ManagementObject["Caption"] as string;
            }
            set {
                ManagementObject["Caption"] = value;
            }
        }

        public string ConfigurationPath {
            get {
                return ManagementObject["ConfigurationPath"] as string;
            }
            set {
                ManagementObject["ConfigurationPath"] = value;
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

        public string LastDrive {
            get {
                return ManagementObject["LastDrive"] as string;
            }
            set {
                ManagementObject["LastDrive"] = value;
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

        public string ScratchDirectory {
            get {
                return ManagementObject["ScratchDirectory"] as string;
            }
            set {
                ManagementObject["ScratchDirectory"] = value;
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

        public string TempDirectory {
            get {
                return ManagementObject["TempDirectory"] as string;
            }
            set {
                ManagementObject["TempDirectory"] = value;
            }
        }

        /// <summary>
        /// Stores the reference unchanged; a null obj makes each property access throw
        /// NullReferenceException.
        /// </summary>
        public Win32_BootConfiguration(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Each call returns a fresh list, empty if no instance matches.
        /// </summary>
        public static System.Collections.Generic.IList<Win32_BootConfiguration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            
            var result = new System.Collections.Generic.List<Win32_BootConfiguration>();
            
            // "." is the local machine; another name targets \\name\root\cimv2 on that host.
            System.Management.ManagementScope mScope = new System.Management.ManagementScope(string.Format(@"\\{0}\root\cimv2", computerName));
            // Connect throws if the connection fails, before any query runs.
            mScope.Connect();

            var queryString = "select * from Win32_BootConfiguration";

            // For example, filter Name = 'x' yields select * from Win32_BootConfiguration where
            // Name = 'x'.
            if(!string.IsNullOrEmpty(filter))
                queryString += " where " + filter;

            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(queryString);

            System.Management.ManagementObjectSearcher mSearcher = new System.Management.ManagementObjectSearcher(mScope, objectQuery);
            // new TimeSpan(0, 20, 0) is 20 minutes, so connectTimeout is a count of minutes
            // applied to the search options.
            mSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            // Objects are wrapped in the order the enumeration returns them.
            foreach(System.Management.ManagementObject obj in mSearcher.Get())
            {
                var instance = new Win32_BootConfiguration(obj);

                result.Add(instance);
            }

            return result;
        }
    }
}
