/*
 * Gives typed access to one WMI Win32_RemoveIniAction instance from root\cimv2, covering its
 * section, key, value and action fields, and can list all such instances on a machine.
 * GetInstances connects, runs a WQL select narrowed by an optional condition and wraps each
 * object. Properties and Invoke then read, write or call through the single ManagementObject in
 * that wrapper.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class Win32_RemoveIniAction
    {
        /// <summary>
        /// Each property and Invoke go through this object without a null check, so it must be set
        /// first. Replacing it retargets the whole wrapper.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public uint? Action
        {
            // Read as uint?, so the result is null when Action is empty or is stored as another
            // type.
            get { return ManagementObject["Action"] as uint?;
}
            set { ManagementObject["Action"] = value;
}
        }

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

        public string key
        {
            // The property name is passed to the indexer exactly as written here. The getter
            // returns null when the value is empty or not a string.
            get { return ManagementObject["key"] as string;
}
            // The new value sits in the local object until Put is called on ManagementObject.
            set { ManagementObject["key"] = value;
}
        }

        public string Name
        {
            get { return ManagementObject["Name"] as string;
}
            set { ManagementObject["Name"] = value;
}
        }

        public string Section
        {
            get { return ManagementObject["Section"] as string;
}
            set { ManagementObject["Section"] = value;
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

        public string Value
        {
            get { return ManagementObject["Value"] as string;
}
            set { ManagementObject["Value"] = value;
}
        }

        public string Version
        {
            get { return ManagementObject["Version"] as string;
}
            set { ManagementObject["Version"] = value;
}
        }

        public Win32_RemoveIniAction(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// The default computerName "." produces \\.\root\cimv2. A filter such as Section = 'x' is
        /// appended after "where" unchanged, and a null or empty filter selects all instances.
        /// </summary>
        public static IList<Win32_RemoveIniAction> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Win32_RemoveIniAction>();
            var scope = new ManagementScope($"\\\\{computerName}\\root\\cimv2");
            // Connect throws when the namespace cannot be reached, so no query is attempted in
            // that case.
            scope.Connect();
            string completeFilter = "select * from Win32_RemoveIniAction";
            if (!string.IsNullOrEmpty(filter)) {
                completeFilter += $" where {filter}";
            }

            var query = new ObjectQuery(completeFilter);
            var searcher = new ManagementObjectSearcher(scope, query);
            // TimeSpan(0, connectTimeout, 0) counts minutes, so the default 20 gives the search a
            // 20-minute timeout.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Each returned object yields one wrapper; a search with no matches returns an empty
            // list.
            foreach (ManagementObject wmiObj in searcher.Get())
            {
                result.Add(new Win32_RemoveIniAction(wmiObj));
            }

            return result;
        }

        /// <summary>
        /// Fetches the Invoke input parameters, calls the method on the wrapped instance and
        /// returns ReturnValue as uint?. The result is null when that value is absent or of another
        /// type.
        /// </summary>
        public uint? Invoke()
        {
            ManagementBaseObject wmiParams = ManagementObject.GetMethodParameters("Invoke");
            var result = ManagementObject.InvokeMethod("Invoke", wmiParams, null);
            return result["ReturnValue"] as uint?;
        }
    }
}
