/*
 * Wraps Win32_UserStateConfigurationControls instances from a machine's root\cimv2 namespace,
 * exposing FolderRedirection, OfflineFiles and RoamingUserProfile as nullable bytes that read and
 * write the wrapped ManagementObject by property name. GetInstances connects, runs a select with
 * an optional where clause, wraps every result and disposes the searcher and result collection
 * through using blocks.
 */
namespace MelvoTro.root.cimv2
{
    using System.Collections.Generic;
    using System.Management;

    public class Win32_UserStateConfigurationControls
    {
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// A value that is absent or not boxed as a byte reads as null, since as does no numeric
        /// conversion.
        /// </summary>
        public byte? FolderRedirection { get => this.ManagementObject["FolderRedirection"] as byte?; set => this.ManagementObject["FolderRedirection"] = value; }
        public byte? OfflineFiles { get => this.ManagementObject["OfflineFiles"] as byte?; set => this.ManagementObject["OfflineFiles"] = value; }
        public byte? RoamingUserProfile { get => this.ManagementObject["RoamingUserProfile"] as byte?; set => this.ManagementObject["RoamingUserProfile"] = value; }

        public Win32_UserStateConfigurationControls(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<Win32_UserStateConfigurationControls> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<Win32_UserStateConfigurationControls>();
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect throws if the machine or namespace is unreachable, and the exception leaves
            // the method uncaught.
            managementScope.Connect();
            var str = "select * from Win32_UserStateConfigurationControls";
            // Null or empty selects every instance; any other text becomes the where clause
            // verbatim.
            if (!string.IsNullOrEmpty(filter))
                str = str + " where " + filter;
            var objectQuery = new ObjectQuery(str);
            // The searcher is disposed when this block exits, whether the loop finishes or throws.
            using (var managementObjectSearcher = new ManagementObjectSearcher(managementScope, objectQuery))
            {
                // Minutes: the default 20 becomes 00:20:00.
                managementObjectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                using (var managementObjectCollection = managementObjectSearcher.Get())
                    foreach (ManagementObject managementObject in managementObjectCollection)
                        results.Add(new Win32_UserStateConfigurationControls(managementObject));
            }
            return results;
        }
    }
}
