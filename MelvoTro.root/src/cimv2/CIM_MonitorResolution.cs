/*
 * Wraps instances of the WMI class CIM_MonitorResolution in root\cimv2 as typed objects.
 * GetInstances connects to a machine, queries the class with an optional where clause and wraps
 * each returned ManagementObject. Every property reads or writes one named value on that wrapped
 * object, so the wrapper keeps no state of its own.
 */
namespace MelvoTro.root.cimv2 { 
    public class CIM_MonitorResolution {
        public System.Management.ManagementObject ManagementObject {
            get;
            set;
        }

        public string Caption {
            get {
                return ManagementObject["Caption"] as string;
            }
            set {
                // Setters change only this in-memory object; a new value reaches WMI only through
                // a Put call on ManagementObject.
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

        public System.Nullable<uint> HorizontalResolution {
            get {
                // The as cast yields null both when the value is null and when it is boxed as
                // anything other than uint.
                return ManagementObject["HorizontalResolution"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["HorizontalResolution"] = value;
            }
        }

        public System.Nullable<uint> MaxRefreshRate {
            get {
                return ManagementObject["MaxRefreshRate"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["MaxRefreshRate"] = value;
            }
        }

        public System.Nullable<uint> MinRefreshRate {
            get {
                return ManagementObject["MinRefreshRate"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["MinRefreshRate"] = value;
            }
        }

        public System.Nullable<uint> RefreshRate {
            get {
                return ManagementObject["RefreshRate"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["RefreshRate"] = value;
            }
        }

        public System.Nullable<uint> ScanMode {
            get {
                return ManagementObject["ScanMode"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["ScanMode"] = value;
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

        public System.Nullable<uint> VerticalResolution {
            get {
                return ManagementObject["VerticalResolution"] as System.Nullable<uint>;
            }
            set {
                ManagementObject["VerticalResolution"] = value;
            }
        }

        /// <summary>
        /// obj is stored as given; if it is null, every later property access throws
        /// NullReferenceException.
        /// </summary>
        public CIM_MonitorResolution(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }

        public static System.Collections.Generic.IList<CIM_MonitorResolution> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            
            var result = new System.Collections.Generic.List<CIM_MonitorResolution>();
            
            // With the default "." the path is \\.\root\cimv2 on the local machine; a name such as
            // host gives \\host\root\cimv2.
            System.Management.ManagementScope mScope = new System.Management.ManagementScope(string.Format(@"\\{0}\root\cimv2", computerName));
            mScope.Connect();

            var queryString = "select * from CIM_MonitorResolution";

            // A null or empty filter leaves the query unfiltered; otherwise the text is appended
            // as is, so RefreshRate = 60 gives select * from CIM_MonitorResolution where
            // RefreshRate = 60.
            if(!string.IsNullOrEmpty(filter))
                queryString += " where " + filter;

            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(queryString);

            System.Management.ManagementObjectSearcher mSearcher = new System.Management.ManagementObjectSearcher(mScope, objectQuery);
            // TimeSpan takes hours, minutes, seconds, so connectTimeout counts minutes: the
            // default 20 means 20 minutes. It is set on the query options, not on the Connect call
            // above.
            mSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            // Get runs the query; an exception during enumeration escapes and the partly filled
            // list is dropped.
            foreach(System.Management.ManagementObject obj in mSearcher.Get())
            {
                var instance = new CIM_MonitorResolution(obj);

                result.Add(instance);
            }

            return result;
        }
    }
}
