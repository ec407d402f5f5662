/*
 * Gives typed access to WMI Win32_AutochkSetting objects in root\cimv2, each property reading or
 * writing one named value on the wrapped ManagementObject. GetInstances queries the class,
 * optionally filtered, and wraps every result.
 */
namespace MelvoTro.root.cimv2 { 
    public class Win32_AutochkSetting {
        public System.Management.ManagementObject ManagementObject {
            get;
            set;
        }

        public string Caption {
            get {
                return ManagementObject["Caption"] as string;
            }
            set {
                ManagementObject["Caption"] = value;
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

        public string SettingID {
            get {
                return ManagementObject["SettingID"] as string;
            }
            set {
                ManagementObject["SettingID"] = value;
            }
        }

        public System.Nullable<uint> UserInputDelay {
            get {
                // Null for a missing value and also for one not boxed as uint, because of the as
                // cast.
                return ManagementObject["UserInputDelay"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["UserInputDelay"] = value;
            }
        }

        /// <summary>
        /// The caller's object is kept by reference, so writes through either reference show in
        /// both.
        /// </summary>
        public Win32_AutochkSetting(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<Win32_AutochkSetting> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            
            var result = new System.Collections.Generic.List<Win32_AutochkSetting>();
            
            System.Management.ManagementScope mScope = new System.Management.ManagementScope(string.Format(@"\\{0}\root\cimv2", computerName));
            mScope.Connect();

            var queryString = "select * from Win32_AutochkSetting";

            // An empty or null filter runs the query unfiltered; any other text follows " where "
            // verbatim.
            if(!string.IsNullOrEmpty(filter))
                queryString += " where " + filter;

            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(queryString);

            // The using blocks dispose the searcher and the collection when the loop ends or
            // throws; wrappers already added stay in result.
            using (System.Management.ManagementObjectSearcher mSearcher = new System.Management.ManagementObjectSearcher(mScope, objectQuery))
            {
                // connectTimeout is read as minutes, 20 by default, and is set on the search
                // rather than on the earlier Connect.
                mSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (System.Management.ManagementObjectCollection mResults = mSearcher.Get())
                {
                    foreach(System.Management.ManagementObject obj in mResults)
                    {
                        var instance = new Win32_AutochkSetting(obj);

                        result.Add(instance);
                    }
                }
            }

            return result;
        }
    }
}
