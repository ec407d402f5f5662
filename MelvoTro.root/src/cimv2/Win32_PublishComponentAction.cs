/*
 * Wraps one WMI Win32_PublishComponentAction instance from root\cimv2 as typed properties and
 * lists all such instances on a machine. GetInstances connects, builds a WQL select with an
 * optional condition and wraps each object the search returns. Each property then reads or writes
 * one value on the wrapper's ManagementObject, and Invoke calls the WMI method on that object.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class Win32_PublishComponentAction
    {
        /// <summary>
        /// The wrapper keeps no other state. Every property and Invoke read this object directly,
        /// so it must be non-null before they are used.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public string ActionID
        {
            get { return ManagementObject["ActionID"] as string;
}
            set { ManagementObject["ActionID"] = value;
}
        }

        public string AppData
        {
            // Null when AppData is empty or is not a string.
            get { return ManagementObject["AppData"] as string;
}
            // Only the local object changes; the value reaches WMI once Put is called on
            // ManagementObject.
            set { ManagementObject["AppData"] = value;
}
        }

        public string Caption
        {
            get { return ManagementObject["Caption"] as string;
}
            set { ManagementObject["Caption"] = value;
}
        }

        public string ComponentID
        {
            get { return ManagementObject["ComponentID"] as string;
}
            set { ManagementObject["ComponentID"] = value;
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
            get { return ManagementObject["Direction"] as ushort?;
}
            set { ManagementObject["Direction"] = value;
}
        }

        public string Name
        {
            get { return ManagementObject["Name"] as string;
}
            set { ManagementObject["Name"] = value;
}
        }

        public string Qual
        {
            get { return ManagementObject["Qual"] as string;
}
            set { ManagementObject["Qual"] = value;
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
            get { return ManagementObject["SoftwareElementState"] as ushort?;
}
            set { ManagementObject["SoftwareElementState"] = value;
}
        }

        public uint? TargetOperatingSystem
        {
            get { return ManagementObject["TargetOperatingSystem"] as ushort?;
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

        public Win32_PublishComponentAction(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// With the default ".", the scope path is \\.\root\cimv2 on the local machine. The filter,
        /// such as ComponentID = 'x', is appended after "where" exactly as passed. When it is null
        /// or empty, the query returns every instance.
        /// </summary>
        public static IList<Win32_PublishComponentAction> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<Win32_PublishComponentAction>();
            var scope = new ManagementScope($"\\\\{computerName}\\root\\cimv2");
            // Connect throws for an unreachable namespace, before any query runs.
            scope.Connect();
            string completeFilter = "select * from Win32_PublishComponentAction";
            if (!string.IsNullOrEmpty(filter)) {
                completeFilter += $" where {filter}";
            }

            var query = new ObjectQuery(completeFilter);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // connectTimeout is the minutes argument of TimeSpan, so the default of 20 allows
                // the search 20 minutes.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // Disposing the searcher and collection after the loop leaves the objects already
                // wrapped still referenced by their wrappers.
                using (var collection = searcher.Get())
                {
                    foreach (ManagementObject wmiObj in collection)
                    {
                        result.Add(new Win32_PublishComponentAction(wmiObj));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Gets Invoke's input-parameter object from WMI and calls the method with default options.
        /// It returns ReturnValue, or null when that value is missing or not a uint.
        /// </summary>
        public uint? Invoke()
        {
            ManagementBaseObject wmiParams = ManagementObject.GetMethodParameters("Invoke");
            var result = ManagementObject.InvokeMethod("Invoke", wmiParams, null);
            return result["ReturnValue"] as uint?;
        }
    }
}
