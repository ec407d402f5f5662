/*
 * Wraps MSNdis_CoMacOptions instances from root\WMI so that callers get nullable typed properties
 * over a held ManagementObject. GetInstances opens the namespace, runs one WQL select with an
 * optional where clause, and wraps every returned object. Writes through the setters affect the
 * local copy until ManagementObject.Put sends them back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Management;
using System.Threading;

namespace MelvoTro.root.wmi {
    public class MSNdis_CoMacOptions {
        public ManagementObject ManagementObject { get; set; }
        public bool? Active {
            get {
                return ManagementObject["Active"] as bool?;
            }
            set {
                ManagementObject["Active"] = value;
            }
        }
        public string InstanceName {
            get {
                return ManagementObject["InstanceName"] as string;
            }
            set {
                ManagementObject["InstanceName"] = value;
            }
        }
        public uint? NdisCoMacOptions {
            get {
                // The value is read as uint?; a missing value or any other boxed type gives null.
                return ManagementObject["NdisCoMacOptions"] as uint?;
            }
            set {
                ManagementObject["NdisCoMacOptions"] = value;
            }
        }
        public MSNdis_CoMacOptions(ManagementObject obj) { ManagementObject = obj; }
        
        public static IList<MSNdis_CoMacOptions> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSNdis_CoMacOptions> mcol = new List<MSNdis_CoMacOptions>();
            // With the default ".", this resolves to the local \\.\Root\WMI namespace; another
            // host name gives a remote path.
            ManagementScope mScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            mScope.Connect();
            string query = "select * from MSNdis_CoMacOptions";
            // The filter is inserted verbatim, so "Active = TRUE" produces "select * from
            // MSNdis_CoMacOptions where Active = TRUE".
            if (!string.IsNullOrEmpty(filter)) query += " where " + filter;
            ObjectQuery objQuery = new ObjectQuery(query);
            ManagementObjectSearcher mSearcher = new ManagementObjectSearcher(mScope, objQuery);
            // The value is in minutes, because the second TimeSpan argument is minutes; the
            // default gives 20 minutes.
            mSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject mObj in mSearcher.Get())
            {
                mcol.Add(new MSNdis_CoMacOptions(mObj));
            }
            return mcol;
        }
    }
}
