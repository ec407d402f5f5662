/*
 * Wraps one ISCSI_PortalInfo object from the root\WMI namespace, and each typed property reads or
 * writes the property of the same name on it. GetInstances connects to a machine, runs a select
 * over the class with an optional where clause, and wraps each object the searcher returns.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi {
    public class ISCSI_PortalInfo {
        public ISCSI_PortalInfo(ManagementObject obj) {
            ManagementObject = obj;
        }

        public ManagementObject ManagementObject { get; set; }

        public uint? Index {
            // The as cast gives null both when the property is null and when the boxed value is
            // not a uint, so null does not prove the property is unset.
            get => ManagementObject["Index"] as uint?;
            set => ManagementObject["Index"] = value;
        }

        public object IPAddr {
            // The value is returned uncast, so the caller gets whatever object the property holds,
            // or null.
            get => ManagementObject["IPAddr"];
            set => ManagementObject["IPAddr"] = value;
        }

        public uint? Port {
            get => ManagementObject["Port"] as uint?;
            set => ManagementObject["Port"] = value;
        }

        public uint? PortalTag {
            get => ManagementObject["PortalTag"] as uint?;
            set => ManagementObject["PortalTag"] = value;
        }

        public byte? PortalType {
            get => ManagementObject["PortalType"] as byte?;
            set => ManagementObject["PortalType"] = value;
        }

        public byte? Protocol {
            get => ManagementObject["Protocol"] as byte?;
            set => ManagementObject["Protocol"] = value;
        }

        public byte? Reserved1 {
            get => ManagementObject["Reserved1"] as byte?;
            set => ManagementObject["Reserved1"] = value;
        }

        public byte? Reserved2 {
            get => ManagementObject["Reserved2"] as byte?;
            set => ManagementObject["Reserved2"] = value;
        }

        public static IList<ISCSI_PortalInfo> GetInstances(string computerName = ".", string filter = "",
                                                           int connectTimeout = 20) {
            var coll = new List<ISCSI_PortalInfo>();
            var scope = new ManagementScope($"\\\\{computerName}\\Root\\WMI");
            scope.Connect();

            var query = "select * from ISCSI_PortalInfo";
            if (!string.IsNullOrEmpty(filter)) {
                query += " where " + filter;
            }

            var q = new ObjectQuery(query);

            var searcher = new ManagementObjectSearcher(scope, q);
            // TimeSpan(0, connectTimeout, 0) takes hours, minutes and seconds, so the default of
            // 20 sets a 20 minute limit on the query. It applies to the searcher, not to
            // scope.Connect above.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in searcher.Get()) {
                coll.Add(new ISCSI_PortalInfo(mObj));
            }

            return coll;
        }
    }
}
