using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_ShadowOn
    {
        public ManagementObject ManagementObject { get; set; }

        public string Antecedent
        {
            get { return ManagementObject["Antecedent"] as string; }
            set { ManagementObject["Antecedent"] = value; }
        }

        public string Dependent
        {
            get { return ManagementObject["Dependent"] as string; }
            set { ManagementObject["Dependent"] = value; }
        }

        public Win32_ShadowOn(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        /// <summary>
        /// computerName "." targets the local machine. A non-empty filter is appended verbatim
        /// after " where ".
        /// </summary>
        public static IList<Win32_ShadowOn> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var objs = new List<Win32_ShadowOn>();
            var scope = new ManagementScope(@"\\" + computerName + @"\" + @"root\cimv2");
            scope.Connect();
            string wql = "select * from Win32_ShadowOn";
            if (!string.IsNullOrEmpty(filter))
                wql += " where " + filter;
            var query = new ObjectQuery(wql);
            // Both using declarations dispose their objects when the method exits, after the loop
            // has filled the list, and also on an exception.
            using var searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout is read as minutes, so 20 gives 20 minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            using var results = searcher.Get();
            foreach (ManagementObject obj in results)
            {
                objs.Add(new Win32_ShadowOn(obj));
            }
            return objs;
        }
    }
}
