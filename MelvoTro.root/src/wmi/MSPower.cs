/*
 * Lists the MSPower instances found in the Root\WMI namespace of a local or remote machine.
 * GetInstances connects, builds a WQL select with an optional condition, runs it and wraps each
 * returned object. The wrapper gives access only to the raw ManagementObject and has no typed
 * properties.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Collections;

namespace MelvoTro.root.wmi
{
    public class MSPower
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public MSPower(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MSPower> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {

            List<MSPower> result = new List<MSPower>();
            var scope = new System.Management.ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            string query_text = "select * from MSPower";

            if (!string.IsNullOrEmpty(filter))
            {
                query_text += " where " + filter;
            }

            var query = new System.Management.ObjectQuery(query_text);

            var searcher = new System.Management.ManagementObjectSearcher(scope, query);

            // TimeSpan(0, n, 0) means hours, minutes and seconds, so the default 20 gives the
            // search 20 minutes. The Connect call above does not fall under this limit.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject obj in searcher.Get())
            {
                result.Add(new MSPower(obj));
            }

            return result;
        }

    }
}
