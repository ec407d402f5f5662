/*
 * Lists Bid2Etw_MSADCO_1 instances from the Root\WMI namespace of a chosen computer and wraps each
 * one without exposing any typed property. Callers read values through the ManagementObject
 * property directly.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// Bid2Etw_MSADCO_1
    /// </summary>
    public class Bid2Etw_MSADCO_1
    {
        /// <summary>
        /// ManagementObject
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public Bid2Etw_MSADCO_1(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves a collection of Bid2Etw_MSADCO_1
        /// </summary>
        public static IList<Bid2Etw_MSADCO_1> GetInstances(
        string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            var list = new List<Bid2Etw_MSADCO_1>();
        
            // The default computer name "." selects the local machine, and a remote name is placed
            // after the leading backslashes.
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
        
            string queryText = "select * from Bid2Etw_MSADCO_1";
            if (!String.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            var queryObj = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, queryObj);
            // TimeSpan(0, connectTimeout, 0) reads the value as minutes, so the default 20 gives a
            // 20-minute query timeout.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            foreach (ManagementObject obj in searcher.Get())
            {
                list.Add(new Bid2Etw_MSADCO_1(obj));
            }
            return list;
        }
    }
}
