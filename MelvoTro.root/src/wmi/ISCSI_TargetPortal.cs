/*
 * Wraps one ISCSI_TargetPortal object from root\WMI. Each property reads or writes the property of
 * the same name on it, and GetInstances queries the class on a given machine and wraps every
 * result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
    public class ISCSI_TargetPortal {
        public ISCSI_TargetPortal(ManagementObject obj) {
            ManagementObject = obj;
        }

        public ManagementObject ManagementObject { get; set; }

        public object Address {
            get => ManagementObject["Address"];
            set => ManagementObject["Address"] = value;
        }

        public uint? Reserved {
            get => ManagementObject["Reserved"] as uint?;
            set => ManagementObject["Reserved"] = value;
        }

        public uint? Socket {
            get => ManagementObject["Socket"] as uint?;
            set => ManagementObject["Socket"] = value;
        }

        public static IList<ISCSI_TargetPortal> GetInstances(string computerName = ".", string filter = "",
                                                             int connectTimeout = 20) {
            var coll = new List<ISCSI_TargetPortal>();
            // With the default computerName "." the path becomes \\.\Root\WMI, which is the local
            // machine. Connect throws if the namespace cannot be reached, so a failure never shows
            // up as an empty list.
            var scope = new ManagementScope($"\\\\{computerName}\\Root\\WMI");
            scope.Connect();

            var query = "select * from ISCSI_TargetPortal";
            if (!string.IsNullOrEmpty(filter)) {
                query += " where " + filter;
            }

            var q = new ObjectQuery(query);

            var searcher = new ManagementObjectSearcher(scope, q);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in searcher.Get()) {
                coll.Add(new ISCSI_TargetPortal(mObj));
            }

            return coll;
        }
    }
}
