/*
 * Maps a WMI Win32_ClassicCOMClassSetting instance onto typed C# properties. Each property reads
 * or writes the same-named entry on the single wrapped ManagementObject. Values come back as WMI
 * holds them: identifiers, paths and versions as plain strings, and three flags as nullable
 * booleans. GetInstances is the entry point. It connects to root\cimv2 on a named machine, runs a
 * select with an optional WHERE condition, and returns one wrapper per instance. Assignments only
 * modify the in-memory object, because no code here writes them back to WMI.
 */
namespace MelvoTro.root.cimv2
{
    public class Win32_ClassicCOMClassSetting
    {
        /// <summary>
        /// Shared by every accessor in the class. Replacing it through the public setter redirects
        /// all later reads and writes to the new instance.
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
        /// Like every string property in this class, the getter returns null when WMI has no value,
        /// because casting a null object to string yields null.
        /// </summary>
        public string AppID
        {
            get
            {
                return ((string)(ManagementObject["AppID"]));
            }
            set
            {
                ManagementObject["AppID"] = value;
            }
        }
        
        /// <summary>
        /// CLSID-valued properties such as this one and AutoTreatAsClsid and TreatAsClsid are
        /// handed back as raw text. Nothing here parses them into Guid values.
        /// </summary>
        public string AutoConvertToClsid
        {
            get
            {
                return ((string)(ManagementObject["AutoConvertToClsid"]));
            }
            set
            {
                ManagementObject["AutoConvertToClsid"] = value;
            }
        }
        
        public string AutoTreatAsClsid
        {
            get
            {
                return ((string)(ManagementObject["AutoTreatAsClsid"]));
            }
            set
            {
                ManagementObject["AutoTreatAsClsid"] = value;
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
        
        public string ComponentId
        {
            get
            {
                return ((string)(ManagementObject["ComponentId"]));
            }
            set
            {
                ManagementObject["ComponentId"] = value;
            }
        }
        
        /// <summary>
        /// The nullable-bool unboxing cast needs the stored value to be a boxed bool or null. A
        /// missing value gives a Nullable with HasValue false.
        /// </summary>
        public System.Nullable<bool> Control
        {
            get
            {
                return ((System.Nullable<bool>)(ManagementObject["Control"]));
            }
            set
            {
                ManagementObject["Control"] = value;
            }
        }
        
        public string DefaultIcon
        {
            get
            {
                return ((string)(ManagementObject["DefaultIcon"]));
            }
            set
            {
                ManagementObject["DefaultIcon"] = value;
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
        /// The in-process and local server entries, and their 32-suffixed variants, are separate
        /// WMI properties, each read and written independently as strings.
        /// </summary>
        public string InprocHandler
        {
            get
            {
                return ((string)(ManagementObject["InprocHandler"]));
            }
            set
            {
                ManagementObject["InprocHandler"] = value;
            }
        }
        
        public string InprocHandler32
        {
            get
            {
                return ((string)(ManagementObject["InprocHandler32"]));
            }
            set
            {
                ManagementObject["InprocHandler32"] = value;
            }
        }
        
        public string InprocServer
        {
            get
            {
                return ((string)(ManagementObject["InprocServer"]));
            }
            set
            {
                ManagementObject["InprocServer"] = value;
            }
        }
        
        public string InprocServer32
        {
            get
            {
                return ((string)(ManagementObject["InprocServer32"]));
            }
            set
            {
                ManagementObject["InprocServer32"] = value;
            }
        }
        
        /// <summary>
        /// Same pattern as Control: three states, true, false or unset, where unset comes from a
        /// null WMI value.
        /// </summary>
        public System.Nullable<bool> Insertable
        {
            get
            {
                return ((System.Nullable<bool>)(ManagementObject["Insertable"]));
            }
            set
            {
                ManagementObject["Insertable"] = value;
            }
        }
        
        /// <summary>
        /// Writing null through this setter stores null in the property, which a later read returns
        /// as an empty Nullable.
        /// </summary>
        public System.Nullable<bool> JavaClass
        {
            get
            {
                return ((System.Nullable<bool>)(ManagementObject["JavaClass"]));
            }
            set
            {
                ManagementObject["JavaClass"] = value;
            }
        }
        
        public string LocalServer
        {
            get
            {
                return ((string)(ManagementObject["LocalServer"]));
            }
            set
            {
                ManagementObject["LocalServer"] = value;
            }
        }
        
        public string LocalServer32
        {
            get
            {
                return ((string)(ManagementObject["LocalServer32"]));
            }
            set
            {
                ManagementObject["LocalServer32"] = value;
            }
        }
        
        public string LongDisplayName
        {
            get
            {
                return ((string)(ManagementObject["LongDisplayName"]));
            }
            set
            {
                ManagementObject["LongDisplayName"] = value;
            }
        }
        
        public string ProgId
        {
            get
            {
                return ((string)(ManagementObject["ProgId"]));
            }
            set
            {
                ManagementObject["ProgId"] = value;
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
        
        public string ShortDisplayName
        {
            get
            {
                return ((string)(ManagementObject["ShortDisplayName"]));
            }
            set
            {
                ManagementObject["ShortDisplayName"] = value;
            }
        }
        
        public string ThreadingModel
        {
            get
            {
                return ((string)(ManagementObject["ThreadingModel"]));
            }
            set
            {
                ManagementObject["ThreadingModel"] = value;
            }
        }
        
        public string ToolBoxBitmap32
        {
            get
            {
                return ((string)(ManagementObject["ToolBoxBitmap32"]));
            }
            set
            {
                ManagementObject["ToolBoxBitmap32"] = value;
            }
        }
        
        public string TreatAsClsid
        {
            get
            {
                return ((string)(ManagementObject["TreatAsClsid"]));
            }
            set
            {
                ManagementObject["TreatAsClsid"] = value;
            }
        }
        
        public string TypeLibraryId
        {
            get
            {
                return ((string)(ManagementObject["TypeLibraryId"]));
            }
            set
            {
                ManagementObject["TypeLibraryId"] = value;
            }
        }
        
        /// <summary>
        /// Kept as the raw string WMI reports. It is not converted to System.Version, so no parsing
        /// failure can occur here.
        /// </summary>
        public string Version
        {
            get
            {
                return ((string)(ManagementObject["Version"]));
            }
            set
            {
                ManagementObject["Version"] = value;
            }
        }
        
        public string VersionIndependentProgId
        {
            get
            {
                return ((string)(ManagementObject["VersionIndependentProgId"]));
            }
            set
            {
                ManagementObject["VersionIndependentProgId"] = value;
            }
        }
        /// <summary>
        /// No validation takes place, and a null obj surfaces later as NullReferenceException on
        /// the first property access.
        /// </summary>
        public Win32_ClassicCOMClassSetting(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the objects on the system.
        public static System.Collections.Generic.IList<Win32_ClassicCOMClassSetting> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Filled as results are enumerated. With no matching instances, the method returns
            // this empty list.
            System.Collections.Generic.List<Win32_ClassicCOMClassSetting> instances = new System.Collections.Generic.List<Win32_ClassicCOMClassSetting>();
            // Concatenating computerName gives, for example, \\.\root\cimv2 for the default, which
            // is the local machine.
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect throws if the namespace cannot be reached, so a failed connection never
            // yields a partial list.
            scope.Connect();
            string query = "select * from Win32_ClassicCOMClassSetting";
            // IsNullOrEmpty treats null and "" alike, and both leave the plain select unfiltered.
            if ((!string.IsNullOrEmpty(filter)))
            {
                // The filter is spliced in unescaped, so it must already be valid WQL. For
                // example, "ProgId is not null" yields "select * from Win32_ClassicCOMClassSetting
                // where ProgId is not null".
                query = query + " where " + filter;
            }
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            System.Management.ManagementObjectSearcher search = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            // The three-argument TimeSpan constructor is (hours, minutes, seconds), so
            // connectTimeout counts minutes; the default is twenty minutes for the search.
            search.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            
            // Enumerating the collection returned by Get() drives the query. Each ManagementObject
            // is wrapped without being copied.
            foreach (System.Management.ManagementObject instance in search.Get())
            {
                instances.Add(new Win32_ClassicCOMClassSetting(instance));
            }
            // The list is fully materialized before it is returned, so callers can iterate it more
            // than once without re-querying.
            return instances;
        }
    }
}
