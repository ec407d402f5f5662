/*
 * Returns every HvEvent instance found in Root\WMI on a chosen machine, each wrapped without typed
 * properties. Values are read through the wrapped ManagementObject. The filter, when present, must
 * be a WQL condition, because it is placed after "where" without any change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class HvEvent
    {
        public ManagementObject ManagementObject { get; set; }


        public HvEvent(ManagementObject obj)
        {
            ManagementObject = obj;
        } 
        public static IList<HvEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<HvEvent>();

            var ManagementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            ManagementScope.Connect();

            var queryString = "select * from HvEvent";

            // With filter "1=1" the query becomes "select * from HvEvent where 1=1".
            if (!string.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var query = new ObjectQuery(queryString);
            var searcher = new ManagementObjectSearcher(ManagementScope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new HvEvent(obj));
            }

            return result;
        }
    }
}
