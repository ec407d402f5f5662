/*
 * Presents one WMI Win32_MoveFileAction instance from root\cimv2 through typed properties,
 * including source, destination and option values, and can list every such instance on a machine.
 * GetInstances connects, runs a WQL select, optionally narrowed by a condition, and wraps each
 * object. From then on, each property reads or writes one named value on the wrapper's
 * ManagementObject, and Invoke calls the WMI method on it.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class Win32_MoveFileAction
    {
        /// <summary>
        /// All state lives in this object, so every property and Invoke need it to be non-null.
        /// Swapping it moves the wrapper to another instance.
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

        public string Description
        {
            get { return ManagementObject["Description"] as string;
}
            set { ManagementObject["Description"] = value;
}
        }

        public string DestFolder
        {
            // Null when DestFolder is empty or not held as a string; the other string properties
            // behave the same way.
            get { return ManagementObject["DestFolder"] as string;
}
            set { ManagementObject["DestFolder"] = value;
}
        }

        public string DestName
        {
            get { return ManagementObject["DestName"] as string;
}
            set { ManagementObject["DestName"] = value;
}
        }

        public uint? Direction
        {
            get { return ManagementObject["Direction"] as uint?;
}
            set { ManagementObject["Direction"] = value;
}
        }

        public string FileKey
        {
            get { return ManagementObject["FileKey"] as string;
}
            set { ManagementObject["FileKey"] = value;
}
        }

        public string Name
        {
            get { return ManagementObject["Name"] as string;
}
            set { ManagementObject["Name"] = value;
}
        }

        public uint? Options
        {
            // Options is read as uint?, so a null result covers both an empty value and one stored
            // as another type.
            get { return ManagementObject["Options"] as uint?;
}
            // The assignment stays on the local object until Put is called on ManagementObject.
            set { ManagementObject["Options"] = value;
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

        public string SourceFolder
        {
            get { return ManagementObject["SourceFolder"] as string;
}
            set { ManagementObject["SourceFolder"] = value;
}
        }

        public string SourceName
        {
            get { return ManagementObject["SourceName"] as string;
}
            set { ManagementObject["SourceName"] = value;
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

        public Win32_MoveFileAction(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// computerName "." gives \\.\root\cimv2. A filter of "SourceName = 'a'" makes the query
        /// select * from Win32_MoveFileAction where SourceName = 'a'. The text goes in verbatim,
        /// and null or empty means no "where" clause.
        /// </summary>
        public static IList<Win32_MoveFileAction> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Win32_MoveFileAction>();
            var scope = new ManagementScope($"\\\\{computerName}\\root\\cimv2");
            // Connect throws if the namespace can't be reached, so a bad computerName fails here
            // rather than at the query.
            scope.Connect();
            string completeFilter = "select * from Win32_MoveFileAction";
            if (!string.IsNullOrEmpty(filter)) {
                completeFilter += $" where {filter}";
            }

            var query = new ObjectQuery(completeFilter);
            var searcher = new ManagementObjectSearcher(scope, query);
            // The middle TimeSpan argument is minutes, so connectTimeout 3 yields a three-minute
            // search limit.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Each object from Get becomes one wrapper in enumeration order, and zero matches give
            // an empty list.
            foreach (ManagementObject wmiObj in searcher.Get())
            {
                result.Add(new Win32_MoveFileAction(wmiObj));
            }

            return result;
        }

        /// <summary>
        /// Pulls the Invoke input-parameter object, calls the method with no options and returns
        /// ReturnValue as uint?, or null if the output lacks it or holds another type.
        /// </summary>
        public uint? Invoke()
        {
            ManagementBaseObject wmiParams = ManagementObject.GetMethodParameters("Invoke");
            var result = ManagementObject.InvokeMethod("Invoke", wmiParams, null);
            return result["ReturnValue"] as uint?;
        }
    }
}
