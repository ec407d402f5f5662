/*
 * Wraps WSAT_TraceRecord instances from Root\WMI, exposing ActivityID untyped, EventID as a
 * nullable int and TraceRecord as a string. GetInstances runs the select with an optional where
 * clause and builds one wrapper per result. Every read and write on a wrapper goes to the same
 * ManagementObject.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// WSAT_TraceRecord
    /// </summary>
    public class WSAT_TraceRecord
    {
        /// <summary>
        /// ManagementObject
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public object ActivityID
        {
            // Returned as the raw value from WMI, without conversion.
            get { return this.ManagementObject["ActivityID"]; }
            set { this.ManagementObject["ActivityID"] = value; }
        }

        public int? EventID
        {
            // The as int? cast gives null if EventID is stored as another numeric type such as
            // uint, not only when it is empty.
            get { return this.ManagementObject["EventID"] as int?; }
            set { this.ManagementObject["EventID"] = value; }
        }

        public string TraceRecord
        {
            // as string yields null for a missing value or any non-string value rather than
            // throwing.
            get { return this.ManagementObject["TraceRecord"] as string; }
            set { this.ManagementObject["TraceRecord"] = value; }
        }

        public WSAT_TraceRecord(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Retrieves a collection of WSAT_TraceRecord
        /// </summary>
        public static IList<WSAT_TraceRecord> GetInstances(
        string computerName = ".",
        string filter = "",
        int connectTimeout = 20)
        {
            var list = new List<WSAT_TraceRecord>();
        
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
        
            string queryText = "select * from WSAT_TraceRecord";
            if (!String.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }
            var queryObj = new ObjectQuery(queryText);
            var searcher = new ManagementObjectSearcher(scope, queryObj);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            foreach (ManagementObject obj in searcher.Get())
            {
                list.Add(new WSAT_TraceRecord(obj));
            }
            return list;
        }
    }
}
