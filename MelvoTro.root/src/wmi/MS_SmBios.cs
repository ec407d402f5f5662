/*
 * Lists MS_SmBios instances from Root\WMI on a local or remote machine. GetInstances connects,
 * runs a select with an optional condition and wraps each object. The wrapper exposes only the raw
 * ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Collections;

namespace MelvoTro.root.wmi
{
    public class MS_SmBios
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public MS_SmBios(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MS_SmBios> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {

            List<MS_SmBios> result = new List<MS_SmBios>();
            var scope = new System.Management.ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            string query_text = "select * from MS_SmBios";

            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is appended after " where " as it stands, with no checking. An
                // invalid condition fails when the results are enumerated, not when the query is
                // built.
                query_text += " where " + filter;
            }

            var query = new System.Management.ObjectQuery(query_text);

            var searcher = new System.Management.ManagementObjectSearcher(scope, query);

            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject obj in searcher.Get())
            {
                result.Add(new MS_SmBios(obj));
            }

            return result;
        }

    }
}
