/*
 * Lists instances of the WMI class MSMouse in root\WMI, each wrapped only as its raw
 * ManagementObject. No typed properties are defined, so values must be read through
 * ManagementObject by name.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;

    public class MSMouse
    {
        public ManagementObject ManagementObject {get; set;}
        public MSMouse(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        public static IList<MSMouse> GetInstances(string computerName = ".", string filter="", int connectTimeout = 20)
        {
            var result = new List<MSMouse>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            var format = @"select * from MSMouse";
            if (!string.IsNullOrEmpty(filter)){
                format += " where " + filter;
            }
            var query = new ObjectQuery(format);
        
            // The searcher's timeout is built with TimeSpan.FromMinutes, so the default 20 gives a
            // 20-minute limit.
            var searcher = new ManagementObjectSearcher(scope, query) { Options = { Timeout = TimeSpan.FromMinutes(connectTimeout)}};
            foreach (var mObj in searcher.Get())
            {
                result.Add(new MSMouse((ManagementObject)mObj));
            }
            
            return result;
        }
    }
}
