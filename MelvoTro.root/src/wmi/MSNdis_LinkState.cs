/*
 * Wraps instances of the WMI class MSNdis_LinkState and lets a caller run its WmiQueryLinkState
 * method on one adapter's instance. GetInstances builds a WQL select against root\WMI on the named
 * machine, optionally with a where clause, and wraps every match. The query method works on the
 * ManagementObject the wrapper holds, so it needs an instance obtained through GetInstances or the
 * constructor.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSNdis_LinkState
    {
        public ManagementObject ManagementObject { get; set; }

        ///<summary>Property <c>Active</c> is mapped to WMI property Active </summary>
        public bool? Active { get => ManagementObject["Active"] as bool?; set => ManagementObject["Active"] = value; }

        ///<summary>Property <c>InstanceName</c> is mapped to WMI property InstanceName [key]  Key/instance name for the NDIS adapter with MiniportId that matches deviceid.</summary>
        public string InstanceName { get => ManagementObject["InstanceName"] as string; set => ManagementObject["InstanceName"] = value; }

        public MSNdis_LinkState(ManagementObject obj) : base()
        {
            // There is no null check, so a null obj makes every later property or method call
            // throw.
            ManagementObject = obj;
        }

        public static IList<MSNdis_LinkState> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSNdis_LinkState> entries = new List<MSNdis_LinkState>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            string path = $"select * from MSNdis_LinkState";
            if (!string.IsNullOrEmpty(filter))
            {
                // With filter "Active = TRUE" the query becomes "select * from MSNdis_LinkState
                // where Active = TRUE". An empty or null filter keeps the plain select.
                path = $"{path} where {filter}";
            }
            var objectQuery = new ObjectQuery(path);
            var searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                entries.Add(new MSNdis_LinkState(obj));
            }
            return entries;
        }

        ///<summary>Method <c>WmiQueryLinkState</c> is mapped to WMI method WmiQueryLinkState </summary>
        public MSNdis_LinkStateData WmiQueryLinkState(MSNdis_WmiMethodHeader Header)
        {
            // Fetches the method's input parameter template, fills in Header's ManagementObject,
            // invokes the method on this instance and copies the embedded LinkState output into
            // an MSNdis_LinkStateData; a missing output gives null.
            var methodParams = this.ManagementObject.GetMethodParameters("WmiQueryLinkState");
            methodParams["Header"] = Header == null ? null : Header.ManagementObject;
            var embedded = this.ManagementObject.InvokeMethod("WmiQueryLinkState", methodParams, null)["LinkState"] as ManagementBaseObject;
            return embedded == null ? null : new MSNdis_LinkStateData(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance(@"\\.\Root\WMI", embedded));
        }
    }
}
