using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class CIM_ProcessExecutable
    {
        public ManagementObject ManagementObject { get; set; }

        public string Antecedent
        {
            get { return ManagementObject["Antecedent"] as string; }
            set { ManagementObject["Antecedent"] = value; }
        }

        public ulong? BaseAddress
        {
            // "as ulong?" returns null unless the stored value is a boxed ulong, so a value boxed
            // as another integer type also reads as null.
            get { return ManagementObject["BaseAddress"] as ulong?; }
            set { ManagementObject["BaseAddress"] = value; }
        }

        public string Dependent
        {
            get { return ManagementObject["Dependent"] as string; }
            set { ManagementObject["Dependent"] = value; }
        }

        /// <summary>
        /// This reads as null when the value is absent or not a boxed uint.
        /// </summary>
        public uint? GlobalProcessCount
        {
            get { return ManagementObject["GlobalProcessCount"] as uint?; }
            set { ManagementObject["GlobalProcessCount"] = value; }
        }

        public uint? ModuleInstance
        {
            get { return ManagementObject["ModuleInstance"] as uint?; }
            set { ManagementObject["ModuleInstance"] = value; }
        }

        public uint? ProcessCount
        {
            get { return ManagementObject["ProcessCount"] as uint?; }
            set { ManagementObject["ProcessCount"] = value; }
        }

        public CIM_ProcessExecutable(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        /// <summary>
        /// The connection is made before the query runs, and a failed Connect throws from here.
        /// Zero matches return an empty list.
        /// </summary>
        public static IList<CIM_ProcessExecutable> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var objs = new List<CIM_ProcessExecutable>();
            var scope = new ManagementScope(@"\\" + computerName + @"\" + @"root\cimv2");
            scope.Connect();
            string wql = "select * from CIM_ProcessExecutable";
            if (!string.IsNullOrEmpty(filter))
                wql += " where " + filter;
            var query = new ObjectQuery(wql);
            // The using blocks dispose the searcher and result collection when control leaves
            // them, including when an exception is thrown partway through the loop.
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // The int counts minutes: the default 20 gives a 20-minute search timeout.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        objs.Add(new CIM_ProcessExecutable(obj));
                    }
                }
            }
            return objs;
        }
    }
}
