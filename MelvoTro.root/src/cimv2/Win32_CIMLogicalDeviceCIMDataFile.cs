using System;
using System.Management;
using System.Collections.Generic;
using System.Linq;

namespace MelvoTro.root.cimv2
{
    public class Win32_CIMLogicalDeviceCIMDataFile
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Reference to a device in the format: Handle=%WIN32-LOCALHOST/Win32_LogicalDeviceID, Tag=<tag>.
        /// </summary>
        public string Antecedent
        {
            get { return this.ManagementObject["Antecedent"] as string; }
            set { this.ManagementObject["Antecedent"] = value; }
        }

        /// <summary>
        /// Reference to the data file that is associated with the logical device.
        /// </summary>
        public string Dependent
        {
            get { return this.ManagementObject["Dependent"] as string; }
            set { this.ManagementObject["Dependent"] = value; }
        }

        /// <summary>
        /// Purpose for the device. The implication of a <VALUE>Null</VALUE> value is that an interpretation for the element is neither known nor indicated.
        /// </summary>
        public uint? Purpose
        {
            get { return this.ManagementObject["Purpose"] as uint?; }
            set { this.ManagementObject["Purpose"] = value; }
        }

        /// <summary>
        /// Meaning of the <PROPERTY>Purpose</PROPERTY> property. For example, if <VALUE>Purpose</VALUE>=42, then the Description could be <VALUE>RAID Controller</VALUE>.
        /// </summary>
        public string PurposeDescription
        {
            get { return this.ManagementObject["PurposeDescription"] as string; }
            set { this.ManagementObject["PurposeDescription"] = value; }
        }

        public Win32_CIMLogicalDeviceCIMDataFile(ManagementObject obj) { ManagementObject = obj; }

        public static IList<Win32_CIMLogicalDeviceCIMDataFile> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<Win32_CIMLogicalDeviceCIMDataFile> deviceConnectionList = new List<Win32_CIMLogicalDeviceCIMDataFile>();

            ManagementScope scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
            scope.Connect();

            string queryString = "select * from Win32_CIMLogicalDeviceCIMDataFile";
            if (!string.IsNullOrEmpty(filter)) { queryString += " where " + filter; }

            ObjectQuery query = new ObjectQuery(queryString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject queryObj in searcher.Get())
            {
                deviceConnectionList.Add(new Win32_CIMLogicalDeviceCIMDataFile(queryObj));
            }

            return deviceConnectionList;
        }

    }
}
