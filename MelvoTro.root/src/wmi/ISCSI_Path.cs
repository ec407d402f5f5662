/*
 * Wraps instances of the WMI class ISCSI_Path from Root\WMI and exposes six numeric properties
 * through the stored ManagementObject. The static GetInstances method connects to the target
 * machine's Root\WMI namespace, runs select * with an optional condition and wraps each result.
 * Property accessors all work on that one wrapped object.
 */
namespace MelvoTro.root.wmi
    {
    using System.Collections.Generic;
    using System.Management;
    using System;

    public class ISCSI_Path
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        public uint? ConnectionStatus
        {
            get
            {
                return ManagementObject["ConnectionStatus"] as uint?;
            }
            set
            {
                ManagementObject["ConnectionStatus"] = value;
            }
        }
        public ulong? EstimatedLinkSpeed
        {
            get
            {
                return ManagementObject["EstimatedLinkSpeed"] as ulong?;
            }
            set
            {
                ManagementObject["EstimatedLinkSpeed"] = value;
            }
        }
        public uint? PathWeight
        {
            get
            {
                return ManagementObject["PathWeight"] as uint?;
            }
            set
            {
                ManagementObject["PathWeight"] = value;
            }
        }
        public uint? PrimaryPath
        {
            get
            {
                return ManagementObject["PrimaryPath"] as uint?;
            }
            set
            {
                ManagementObject["PrimaryPath"] = value;
            }
        }
        public uint? TCPOffLoadAvailable
        {
            get
            {
                return ManagementObject["TCPOffLoadAvailable"] as uint?;
            }
            set
            {
                ManagementObject["TCPOffLoadAvailable"] = value;
            }
        }
        public ulong? UniqueConnectionId
        {
            get
            {
                return ManagementObject["UniqueConnectionId"] as ulong?;
            }
            set
            {
                ManagementObject["UniqueConnectionId"] = value;
            }
        }
        public ISCSI_Path(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<ISCSI_Path> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<ISCSI_Path> result = new List<ISCSI_Path>();
            // With the default computerName "." the concatenation yields \\.\Root\WMI, the local
            // machine; passing host1 instead gives \\host1\Root\WMI.
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // Connect is called before the searcher exists, so a bad machine name or denied access
            // surfaces here as an exception rather than during enumeration.
            scope.Connect();

            string condition = "select * from ISCSI_Path";
            if (!string.IsNullOrEmpty(filter))
                condition += " where " + filter;

            ObjectQuery q = new ObjectQuery(condition);
            var s = new ManagementObjectSearcher(scope, q);
            // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so the
            // default 20 means a 20-minute timeout. It applies to the search, not to the Connect
            // call above.
            s.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject wmiObj in s.Get())
                result.Add(new ISCSI_Path(wmiObj));
            return result;
        }
    }
}
