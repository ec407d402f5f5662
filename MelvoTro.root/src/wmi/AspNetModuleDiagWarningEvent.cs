/*
 * Gives typed access to instances of the WMI class AspNetModuleDiagWarningEvent in Root\WMI.
 * GetInstances builds the query, runs it on the chosen machine and wraps every result. The
 * properties pass reads and writes straight through to the wrapped ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class AspNetModuleDiagWarningEvent
    {
        public ManagementObject ManagementObject { get; set; }

        public object ContextId { get { return ManagementObject["ContextId"]; } set { ManagementObject["ContextId"] = value; } }

        public uint? Flags { get { return (ManagementObject["Flags"] as uint?); } set { ManagementObject["Flags"] = value; } }

        public uint? Level { get { return (ManagementObject["Level"] as uint?); } set { ManagementObject["Level"] = value; } }

        public string TraceWriteMsg { get { return (ManagementObject["TraceWriteMsg"] as string); } set { ManagementObject["TraceWriteMsg"] = value; } }

        public string Uri { get { return (ManagementObject["Uri"] as string); } set { ManagementObject["Uri"] = value; } }

        public AspNetModuleDiagWarningEvent(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<AspNetModuleDiagWarningEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<AspNetModuleDiagWarningEvent> results = new List<AspNetModuleDiagWarningEvent>();
            // The default computer name "." gives the path \\.\Root\WMI, which is the local
            // machine.
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            var query = "select * from AspNetModuleDiagWarningEvent";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text is appended as it is, so it must be a valid WQL condition; for
                // example, "Level = 3" gives "select * from AspNetModuleDiagWarningEvent where
                // Level = 3".
                query += $" where {filter}";
            }
            ObjectQuery selectQuery = new ObjectQuery(query);
            var searcher = new ManagementObjectSearcher(scope, selectQuery);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject observer in searcher.Get())
            {
                results.Add(new AspNetModuleDiagWarningEvent(observer));
            }

            // When nothing matches, the result is an empty list, not null.
            return results;
        }
    }
}
