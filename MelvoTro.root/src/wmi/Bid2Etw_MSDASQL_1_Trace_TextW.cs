/*
 * Wraps Bid2Etw_MSDASQL_1_Trace_TextW instances from Root\WMI. GetInstances finds and wraps them,
 * while ModID and msgStr read and write the underlying ManagementObject's properties directly.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
    public class Bid2Etw_MSDASQL_1_Trace_TextW
    {
        public ManagementObject ManagementObject { get; set; }
        public uint? ModID
        {
            // Null comes back when ModID is null or holds a value of another type, because as does
            // not convert.
            get { return ManagementObject["ModID"] as uint?; }
            set { ManagementObject["ModID"] = value; }
        }
        public object msgStr
        {
            // msgStr is handed back as object with no conversion, so callers cast it themselves.
            get { return ManagementObject["msgStr"]; }
            // The assignment stays in the local object unless the caller later commits it, for
            // example with Put; no method here does so.
            set { ManagementObject["msgStr"] = value; }
        }
        public Bid2Etw_MSDASQL_1_Trace_TextW(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<Bid2Etw_MSDASQL_1_Trace_TextW> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<Bid2Etw_MSDASQL_1_Trace_TextW> collection = new List<Bid2Etw_MSDASQL_1_Trace_TextW>();
            string scopeString = $@"\\{computerName}\Root\WMI";
            ManagementScope scope = new ManagementScope(scopeString);
            scope.Connect();
            string objectString = "select * from Bid2Etw_MSDASQL_1_Trace_TextW";
            if (!string.IsNullOrEmpty(filter))
            {
                objectString += " where " + filter;
            }

            ObjectQuery objectQuery = new ObjectQuery(objectString);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject m in searcher.Get())
            {
                collection.Add(new Bid2Etw_MSDASQL_1_Trace_TextW(m));
            }

            return collection;
        }
    }
}
