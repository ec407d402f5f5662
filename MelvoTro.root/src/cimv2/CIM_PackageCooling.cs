using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class CIM_PackageCooling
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

        /// <summary>
        /// obj is kept as given; the properties depend on it being non-null.
        /// </summary>
        public CIM_PackageCooling(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        /// <summary>
        /// The default "." targets the local machine. A non-empty filter is appended as raw WQL
        /// after " where ".
        /// </summary>
        public static IList<CIM_PackageCooling> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var objs = new List<CIM_PackageCooling>();
            var scope = new ManagementScope(@"\\" + computerName + @"\" + @"root\cimv2");
            scope.Connect();
            string wql = "select * from CIM_PackageCooling";
            if (!string.IsNullOrEmpty(filter))
                wql += " where " + filter;
            var query = new ObjectQuery(wql);
            var searcher = new ManagementObjectSearcher(scope, query);
            // TimeSpan(hours, minutes, seconds): connectTimeout 20 gives 20 minutes. It covers the
            // search only, since Connect has already run.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                objs.Add(new CIM_PackageCooling(obj));
            }
            return objs;
        }
    }
}
