/*
 * Wraps one WMI CIM_CopyFileAction instance from root\cimv2 in typed properties, and fetches every
 * matching instance from a machine. GetInstances connects, runs a WQL select and wraps each
 * returned object. Each property then reads or writes one named value on the ManagementObject that
 * the wrapper holds, and Invoke calls the WMI method on that same object. Nothing is cached in
 * between, so every get reads the held object again.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class CIM_CopyFileAction
    {
        /// <summary>
        /// Every property and Invoke go through this object, so it must be non-null before any of
        /// them is used. Replacing it points the whole wrapper at another instance.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public string ActionID
        {
            // The indexer returns the raw value, and 'as' turns an empty property or one held as
            // another type into null.
            get { return ManagementObject["ActionID"] as string;
}
            // This changes only the in-memory object; WMI receives the change once Put is called
            // on ManagementObject.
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

        public bool? DeleteAfterCopy
        {
            get { return ManagementObject["DeleteAfterCopy"] as bool?;
}
            set { ManagementObject["DeleteAfterCopy"] = value;
}
        }

        public string Description
        {
            get { return ManagementObject["Description"] as string;
}
            set { ManagementObject["Description"] = value;
}
        }

        public string Destination
        {
            get { return ManagementObject["Destination"] as string;
}
            set { ManagementObject["Destination"] = value;
}
        }

        public uint? Direction
        {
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

        public string Source
        {
            get { return ManagementObject["Source"] as string;
}
            set { ManagementObject["Source"] = value;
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

        public CIM_CopyFileAction(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// The default computerName "." gives the path \\.\root\cimv2, which is the local machine.
        /// The filter text is pasted verbatim after "where", so it must be a WQL condition such as
        /// Name = 'x'. A null or empty filter selects every instance.
        /// </summary>
        public static IList<CIM_CopyFileAction> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<CIM_CopyFileAction>();
            var scope = new ManagementScope($"\\\\{computerName}\\root\\cimv2");
            // Connect runs before any query and throws when the namespace cannot be reached.
            scope.Connect();
            string completeFilter = "select * from CIM_CopyFileAction";
            if (!string.IsNullOrEmpty(filter)) {
                completeFilter += $" where {filter}";
            }

            var query = new ObjectQuery(completeFilter);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes for
                // the search, so the default 20 gives a 20-minute limit. Connect above runs before
                // this and does not use it.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                // The searcher and its collection are disposed once the loop ends, while the
                // wrappers keep the objects already taken from the collection.
                using (var collection = searcher.Get())
                {
                    foreach (ManagementObject wmiObj in collection)
                    {
                        result.Add(new CIM_CopyFileAction(wmiObj));
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Fetches the input-parameter object WMI defines for Invoke and calls the method with
        /// default options. It returns the output's ReturnValue, or null when that value is absent
        /// or not a uint.
        /// </summary>
        public uint? Invoke()
        {
            ManagementBaseObject wmiParams = ManagementObject.GetMethodParameters("Invoke");
            var result = ManagementObject.InvokeMethod("Invoke", wmiParams, null);
            return result["ReturnValue"] as uint?;
        }
    }
}
