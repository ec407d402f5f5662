/*
 * Queries CIM_SystemComponent in a machine's root\cimv2 namespace and returns every match as a
 * wrapper whose GroupComponent and PartComponent go directly to the wrapped ManagementObject.
 */
namespace MelvoTro.root.cimv2
{
    using System.Collections.Generic;
    using System.Management;

    public class CIM_SystemComponent
    {
        public ManagementObject ManagementObject { get; set; }
        /// <summary>
        /// The as cast makes an absent or non-string value read as null instead of throwing.
        /// </summary>
        public string GroupComponent { get => this.ManagementObject["GroupComponent"] as string; set => this.ManagementObject["GroupComponent"] = value; }
        public string PartComponent { get => this.ManagementObject["PartComponent"] as string; set => this.ManagementObject["PartComponent"] = value; }

        public CIM_SystemComponent(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<CIM_SystemComponent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<CIM_SystemComponent>();
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();
            var str = "select * from CIM_SystemComponent";
            // Example: filter "Name = 'b'" yields "select * from CIM_SystemComponent where Name =
            // 'b'"; empty or null leaves the select unfiltered.
            if (!string.IsNullOrEmpty(filter))
                str = str + " where " + filter;
            var objectQuery = new ObjectQuery(str);
            var managementObjectSearcher = new ManagementObjectSearcher(managementScope, objectQuery);
            // TimeSpan(0, n, 0) is n minutes.
            managementObjectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject managementObject in managementObjectSearcher.Get())
                results.Add(new CIM_SystemComponent(managementObject));
            return results;
        }
    }
}
