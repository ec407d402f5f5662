/*
 * Wraps one WMI Win32_MIMEInfoAction instance from root\cimv2 in typed properties and can list all
 * such instances on a machine. GetInstances connects, builds a WQL select from an optional
 * condition and wraps each returned object. Every property and Invoke then act on the
 * ManagementObject held by that wrapper, with no caching.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class Win32_MIMEInfoAction
    {
        /// <summary>
        /// Every accessor and Invoke dereference this object, so a null value makes each of them
        /// throw. Assigning another object retargets the wrapper.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public string ActionID
        {
            get { return ManagementObject["ActionID"] as string;
}
            set { ManagementObject["ActionID"] = value;
}
        }

        public string Caption
        {
            get { return ManagementObject["Caption"] as string;
}
            set { ManagementObject["Caption"] = value;
}
        }

        public string CLSID
        {
            // Null when CLSID is empty or not stored as a string.
            get { return ManagementObject["CLSID"] as string;
}
            // The new value is held locally; WMI receives it only after Put on ManagementObject.
            set { ManagementObject["CLSID"] = value;
}
        }

        public string ContentType
        {
            get { return ManagementObject["ContentType"] as string;
}
            set { ManagementObject["ContentType"] = value;
}
        }

        public string Description
        {
            get { return ManagementObject["Description"] as string;
}
            set { ManagementObject["Description"] = value;
}
        }

        public uint? Direction
        {
            get { return ManagementObject["Direction"] as uint?;
}
            set { ManagementObject["Direction"] = value;
}
        }

        public string Extension
        {
            get { return ManagementObject["Extension"] as string;
}
            set { ManagementObject["Extension"] = value;
}
        }

        public string Name
        {
            get { return ManagementObject["Name"] as string;
}
            set { ManagementObject["Name"] = value;
}
        }

        public string SoftwareElementID
        {
            get { return ManagementObject["SoftwareElementID"] as string;
}
            set { ManagementObject["SoftwareElementID"] = value;
}
        }

        public uint? SoftwareElementState
        {
            get { return ManagementObject["SoftwareElementState"] as uint?;
}
            set { ManagementObject["SoftwareElementState"] = value;
}
        }

        public uint? TargetOperatingSystem
        {
            get { return ManagementObject["TargetOperatingSystem"] as uint?;
}
            set { ManagementObject["TargetOperatingSystem"] = value;
}
        }

        public string Version
        {
            get { return ManagementObject["Version"] as string;
}
            set { ManagementObject["Version"] = value;
}
        }

        public Win32_MIMEInfoAction(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// The default "." builds \\.\root\cimv2 for the local machine. The filter is added after
        /// "where" without change, so it must be valid WQL such as Extension = 'txt'. A null or
        /// empty filter fetches every instance.
        /// </summary>
        public static IList<Win32_MIMEInfoAction> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Win32_MIMEInfoAction>();
            var scope = new ManagementScope($"\\\\{computerName}\\root\\cimv2");
            // Connect throws when the namespace is unreachable, and the query is never built in
            // that case.
            scope.Connect();
            string completeFilter = "select * from Win32_MIMEInfoAction";
            if (!string.IsNullOrEmpty(filter)) {
                completeFilter += $" where {filter}";
            }

            var query = new ObjectQuery(completeFilter);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // Because connectTimeout is the minutes field of the TimeSpan, the default 20 sets
                // a 20-minute search timeout.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // The searcher and collection are both disposed after the loop, and the wrappers
                // built here keep the objects taken from the collection.
                using (var collection = searcher.Get())
                {
                    foreach (ManagementObject wmiObj in collection)
                    {
                        result.Add(new Win32_MIMEInfoAction(wmiObj));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Retrieves the parameter object WMI defines for Invoke and calls the method with default
        /// options. It returns ReturnValue, or null if that value is missing or not a uint.
        /// </summary>
        public uint? Invoke()
        {
            ManagementBaseObject wmiParams = ManagementObject.GetMethodParameters("Invoke");
            var result = ManagementObject.InvokeMethod("Invoke", wmiParams, null);
            return result["ReturnValue"] as uint?;
        }
    }
}
