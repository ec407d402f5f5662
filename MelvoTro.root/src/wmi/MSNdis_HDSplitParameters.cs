using System;
using System.Collections.Generic;
using System.Linq;
namespace MelvoTro.root.wmi
{
    public class MSNdis_HDSplitParameters
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        //  HDSplitCombineFlags Property
        //Bitmask value of combination setting.
        //
        //Value	Meaning
        //NDIS_HD_SPLIT_COMBINE_ALL_PACKETS_BELOW_SIZE	Combines all fragments into one receive block regardless of protocol.
        //NDIS_HD_SPLIT_COMBINE_ALL_TCP_PACKETS	Combines all TCP fragments into one receive block, 
        //except TCP acknowledgment (ACK) packets that are 128 bytes or less in size.
        //If this flag is set, TCP ACK packets remain split, regardless of size.
        public uint? HDSplitCombineFlags { get => ManagementObject["HDSplitCombineFlags"] as uint?; set => ManagementObject["HDSplitCombineFlags"] = value; }
        //  Header Property
        public object Header { get => ManagementObject["Header"]; set => ManagementObject["Header"] = value; }
        // Constructor.
        public MSNdis_HDSplitParameters(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        // Enumerates the WMI instances
        public static System.Collections.Generic.IList<MSNdis_HDSplitParameters> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var retval = new System.Collections.Generic.List<MSNdis_HDSplitParameters>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var q = new System.Management.ObjectQuery(@"select * from MSNdis_HDSplitParameters" + ((string.IsNullOrEmpty(filter)) ? "" : " where " + filter));
            var searcher = new System.Management.ManagementObjectSearcher(scope, q);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject obj in searcher.Get())
                retval.Add(new MSNdis_HDSplitParameters(obj));
            return retval;
        }
    }
}
