/*
 * Gives typed access to one WMI CIM_FileAction instance in root\cimv2 and a way to list such
 * instances on a machine. GetInstances builds a WQL select and wraps each object it returns. The
 * wrapper's properties and Invoke then work directly on the ManagementObject held in that wrapper.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class CIM_FileAction
    {
        /// <summary>
        /// Must be set before any property or Invoke is used, since each of them dereferences it
        /// with no null check.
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

        public uint? Direction
        {
            // Null when the property is empty or is not stored as a uint. A set changes only the
            // local object until Put is called on it.
            get { return ManagementObject["Direction"] as uint?;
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

        public CIM_FileAction(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// A computerName of "host1" yields the path \\host1\root\cimv2, and the default "." means
        /// the local machine. The filter is appended unchanged after "where" and is skipped when it
        /// is null or empty.
        /// </summary>
        public static IList<CIM_FileAction> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<CIM_FileAction>();
            var scope = new ManagementScope($"\\\\{computerName}\\root\\cimv2");
            scope.Connect();
            string completeFilter = "select * from CIM_FileAction";
            if (!string.IsNullOrEmpty(filter)) {
                completeFilter += $" where {filter}";
            }

            var query = new ObjectQuery(completeFilter);
            var searcher = new ManagementObjectSearcher(scope, query);
            // The value is read as minutes, not seconds: the default of 20 becomes TimeSpan(0, 20,
            // 0), which gives the search twenty minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Each object from Get becomes one wrapper, in the order the enumeration yields them.
            // No match gives an empty list, not null.
            foreach (ManagementObject wmiObj in searcher.Get())
            {
                result.Add(new CIM_FileAction(wmiObj));
            }

            return result;
        }

        /// <summary>
        /// Looks up the Invoke input-parameter object, calls the method on the wrapped instance and
        /// returns ReturnValue as uint?. The result is null if the output lacks that value or holds
        /// another type.
        /// </summary>
        public uint? Invoke()
        {
            ManagementBaseObject wmiParams = ManagementObject.GetMethodParameters("Invoke");
            var result = ManagementObject.InvokeMethod("Invoke", wmiParams, null);
            return result["ReturnValue"] as uint?;
        }
    }
}
