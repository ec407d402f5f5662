using System;
using System.Collections.Generic;
using System.Linq;
namespace MelvoTro.root.wmi
{
    public class MSNdis_PortArray
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        //  Specifies the number of bytes in each element of the Port array
        public uint? ElementSize { get => ManagementObject["ElementSize"] as uint?; set => ManagementObject["ElementSize"] = value; }
        public object Header { get => ManagementObject["Header"]; set => ManagementObject["Header"] = value; }
        //  Specifies the number of elements in the Port array
        public uint? NumberOfPorts { get => ManagementObject["NumberOfPorts"] as uint?; set => ManagementObject["NumberOfPorts"] = value; }
        //  Specifies the number of bytes before the first element of the Port array
        public uint? OffsetFirstPort { get => ManagementObject["OffsetFirstPort"] as uint?; set => ManagementObject["OffsetFirstPort"] = value; }
        //  One element for each port
        public object[] Port { get => ManagementObject["Port"] as object[]; set => ManagementObject["Port"] = value; }
        // Constructor.
        public MSNdis_PortArray(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        // Enumerates the WMI instances
        public static System.Collections.Generic.IList<MSNdis_PortArray> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retval = new System.Collections.Generic.List<MSNdis_PortArray>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var q = new System.Management.ObjectQuery(@"select * from MSNdis_PortArray" + ((string.IsNullOrEmpty(filter)) ? "" : " where " + filter));
            var searcher = new System.Management.ManagementObjectSearcher(scope, q);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject obj in searcher.Get())
                retval.Add(new MSNdis_PortArray(obj));
            return retval;
        }
    }
}
