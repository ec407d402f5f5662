using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class Win32_AssociatedProcessorMemory
    {
        public ManagementObject ManagementObject { get; set; }

        public string Antecedent
        {
            get { return ManagementObject["Antecedent"] as string; }
            set { ManagementObject["Antecedent"] = value; }
        }

        public uint? BusSpeed
        {
            // This yields null when BusSpeed is missing or is not stored as a boxed uint.
            get { return ManagementObject["BusSpeed"] as uint?; }
            // Assigning null stores null on the local object. No Put follows anywhere in the
            // class, so nothing is written back to WMI.
            set { ManagementObject["BusSpeed"] = value; }
        }

        public string Dependent
        {
            get { return ManagementObject["Dependent"] as string; }
            set { ManagementObject["Dependent"] = value; }
        }

        public Win32_AssociatedProcessorMemory(ManagementObject obj)
        {
            this.ManagementObject = obj;
        }
        public static IList<Win32_AssociatedProcessorMemory> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var objs = new List<Win32_AssociatedProcessorMemory>();
            var scope = new ManagementScope(@"\\" + computerName + @"\" + @"root\cimv2");
            scope.Connect();
            // The filter is appended only when it is non-empty, as raw WQL after " where ".
            string wql = "select * from Win32_AssociatedProcessorMemory";
            if (!string.IsNullOrEmpty(filter))
                wql += " where " + filter;
            var query = new ObjectQuery(wql);
            var searcher = new ManagementObjectSearcher(scope, query);
            // Minutes: connectTimeout 20 sets a 20-minute limit.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject obj in searcher.Get())
            {
                objs.Add(new Win32_AssociatedProcessorMemory(obj));
            }
            return objs;
        }
    }
}
