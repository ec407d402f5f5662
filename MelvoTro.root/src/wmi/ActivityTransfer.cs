/*
 * Reads and writes the ActivityID and RelatedActivityID values of ActivityTransfer instances in
 * Root\WMI as untyped objects. GetInstances queries the class on a given computer, with an
 * optional filter and a timeout in minutes, and wraps each result.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// ActivityTransfer
    /// </summary>
    public class ActivityTransfer
    {
        /// <summary>
        /// ManagementObject
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public object ActivityID
        {
            // Both ID properties pass values through unconverted, so callers must know the runtime
            // type that WMI returns.
            get { return this.ManagementObject["ActivityID"]; }
            set { this.ManagementObject["ActivityID"] = value; }
        }

        public object RelatedActivityID
        {
            get { return this.ManagementObject["RelatedActivityID"]; }
            // The setter changes only the held ManagementObject and does not commit anything to
            // WMI.
            set { this.ManagementObject["RelatedActivityID"] = value; }
        }

        public ActivityTransfer(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves a collection of ActivityTransfer
        /// </summary>
        public static IList<ActivityTransfer> GetInstances(
        string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            var list = new List<ActivityTransfer>();
        
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
        
            string queryText = "select * from ActivityTransfer";
            if (!String.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            var queryObj = new ObjectQuery(queryText);
            // The searcher reuses the scope connected above, so the query runs on that computer
            // and namespace.
            var searcher = new ManagementObjectSearcher(scope, queryObj);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            foreach (ManagementObject obj in searcher.Get())
            {
                list.Add(new ActivityTransfer(obj));
            }
            return list;
        }
    }
}
