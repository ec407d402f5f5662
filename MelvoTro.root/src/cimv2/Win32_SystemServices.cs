/*
 * Lists Win32_SystemServices association instances from a machine's root\cimv2 namespace, wrapping
 * each so its GroupComponent and PartComponent values are read and written on the wrapped
 * ManagementObject by name.
 */
namespace MelvoTro.root.cimv2
{
    using System.Collections.Generic;
    using System.Management;

    public class Win32_SystemServices
    {
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// Reads return null for an absent or non-string value rather than throwing.
        /// </summary>
        public string GroupComponent { get => this.ManagementObject["GroupComponent"] as string; set => this.ManagementObject["GroupComponent"] = value; }
        public string PartComponent { get => this.ManagementObject["PartComponent"] as string; set => this.ManagementObject["PartComponent"] = value; }

        public Win32_SystemServices(ManagementObject obj)
        {
            ManagementObject = obj;
        }
                public static IList<Win32_SystemServices> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<Win32_SystemServices>();
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();
            var str = "select * from Win32_SystemServices";
            // Example: filter "Name = 'c'" gives "select * from Win32_SystemServices where Name =
            // 'c'"; null or empty keeps the plain select.
            if (!string.IsNullOrEmpty(filter))
                str = str + " where " + filter;
            var objectQuery = new ObjectQuery(str);
            var managementObjectSearcher = new ManagementObjectSearcher(managementScope, objectQuery);
            // The timeout is connectTimeout minutes: the default 20 gives 00:20:00.
            managementObjectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject managementObject in managementObjectSearcher.Get())
                results.Add(new Win32_SystemServices(managementObject));
            return results;
        }
    }
}
