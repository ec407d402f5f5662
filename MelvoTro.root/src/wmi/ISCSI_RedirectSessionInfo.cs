/*
 * Wraps instances of the ISCSI_RedirectSessionInfo WMI class from root\WMI and exposes its
 * connection count, redirect portal list, portal group tag and session id as nullable values over
 * the stored ManagementObject. GetInstances connects to the given machine, selects the class with
 * an optional where clause, and wraps each result; the setters change only the local object.
 */
using System;
using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.wmi
{
    public class ISCSI_RedirectSessionInfo
    {
        public ManagementObject ManagementObject { get; set; }
        public uint? ConnectionCount
        {
            get
            {
                return ManagementObject["ConnectionCount"] as uint?;
            }
            
            set
            {
                ManagementObject["ConnectionCount"] = value;
            }
        }
        
        public object[] RedirectPortalList
        {
            get
            {
                // The list is returned as a plain object array; its elements are passed through
                // exactly as WMI supplies them, with no per-element conversion.
                return ManagementObject["RedirectPortalList"] as object[];
            }
            
            set
            {
                ManagementObject["RedirectPortalList"] = value;
            }
        }
        
        public uint? TargetPortalGroupTag
        {
            get
            {
                return ManagementObject["TargetPortalGroupTag"] as uint?;
            }
            
            set
            {
                ManagementObject["TargetPortalGroupTag"] = value;
            }
        }
        
        public ulong? UniqueSessionId
        {
            get
            {
                // The session id is read as ulong?, so a value boxed as any other integer type
                // yields null.
                return ManagementObject["UniqueSessionId"] as ulong?;
            }
            
            set
            {
                ManagementObject["UniqueSessionId"] = value;
            }
        }
        
        public ISCSI_RedirectSessionInfo(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the subclass instances of the ISCSI_RedirectSessionInfo WMI class.
        public static IList<ISCSI_RedirectSessionInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<ISCSI_RedirectSessionInfo> sublassInstances = new List<ISCSI_RedirectSessionInfo>();
            
            // "." selects the local machine; a host name such as "srv1" targets \\srv1\Root\WMI.
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            // An empty or null filter omits the where clause entirely; any other text becomes the
            // WQL condition as given.
            ObjectQuery q = new ObjectQuery("select * from ISCSI_RedirectSessionInfo" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
            // The timeout TimeSpan treats connectTimeout as minutes, not seconds.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            foreach (ManagementObject wmiObj in searcher.Get())
            {
                sublassInstances.Add(new ISCSI_RedirectSessionInfo(wmiObj));
            }
            
            return sublassInstances;
        }
    }
}
