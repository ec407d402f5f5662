namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    using System.ComponentModel.Design.Serialization;
    using System.Linq;

    // Summary:
    //     An association between the NTEventLog class and the Win32_Computer class. The NTEventLog class represents the event log file of a Win32 operating system running the Windows NT event logging interface. The Win32_Computer class represents a computer in a Win32 environment.
    public class Win32_NTLogEventComputer
    {
        // property.declaration from property.generic
        public System.Management.ManagementObject ManagementObject { get; set; }

        // property.declaration from property.bool
        /// <summary>The property value is either an object path `string` or <c>null</c> if the propery value was not set.</summary>
        public string Computer
        {
            get
            {
                return ManagementObject["Computer"] as string;
            }
            set
            {
                ManagementObject["Computer"] = value;
            }
        }

        // property.declaration from property.bool
        /// <summary>The property value is either an object path `string` or <c>null</c> if the propery value was not set.</summary>
        public string Record
        {
            get
            {
                return ManagementObject["Record"] as string;
            }
            set
            {
                ManagementObject["Record"] = value;
            }
        }

        // Constructor.declaration
        public Win32_NTLogEventComputer(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // Enumerates all the instances of the WMI class.declaration
        public static IList<Win32_NTLogEventComputer> GetInstances( string computerName  = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Win32_NTLogEventComputer>();

            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();

            var queryString = @"select * from Win32_NTLogEventComputer";
            if (!String.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var queryObject = new ObjectQuery(queryString);

            using var searcher = new ManagementObjectSearcher(managementScope, queryObject);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            using var results = searcher.Get();
            foreach (System.Management.ManagementObject obj in results)
            {
                instances.Add(new Win32_NTLogEventComputer(obj));
            }

            return instances;
        }
    }
}
