using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class CIM_DeviceServiceImplementation
    {
        public ManagementObject ManagementObject { get; set; }

        public string Antecedent
        {
            get { return ManagementObject["Antecedent"] as string; }
            // This assignment only updates the local ManagementObject; nothing here calls Put to
            // commit it.
            set { ManagementObject["Antecedent"] = value; }
        }

        public string Dependent
        {
            get { return ManagementObject["Dependent"] as string; }
            set { ManagementObject["Dependent"] = value; }
        }

        public CIM_DeviceServiceImplementation(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        public static IList<CIM_DeviceServiceImplementation> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var objs = new List<CIM_DeviceServiceImplementation>();
            var scope = new ManagementScope(@"\\" + computerName + @"\" + @"root\cimv2");
            scope.Connect();
            string wql = "select * from CIM_DeviceServiceImplementation";
            // The filter text is inserted unchanged, so a malformed condition makes the query fail
            // when it runs rather than here.
            if (!string.IsNullOrEmpty(filter))
                wql += " where " + filter;
            var query = new ObjectQuery(wql);
            var searcher = new ManagementObjectSearcher(scope, query);
            // The unit is minutes; a connectTimeout of 0 gives a zero TimeSpan.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                objs.Add(new CIM_DeviceServiceImplementation(obj));
            }
            return objs;
        }
    }
}
