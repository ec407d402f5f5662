namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    using System.ComponentModel.Design.Serialization;
    using System.Linq;

    // Summary:
    //     The Win32_NamedJobObjectSecLimit WMI class associates a named job object security limit with the named job object to which it relates.
    public class Win32_NamedJobObjectSecLimit
    {
        // property.declaration from property.generic
        public System.Management.ManagementObject ManagementObject { get; set; }

        // property.declaration from property.bool
        /// <summary>The property value is either an object path `string` or <c>null</c> if the propery value was not set.</summary>
        public string Collection
        {
            get
            {
                return ManagementObject["Collection"] as string;
            }
            set
            {
                ManagementObject["Collection"] = value;
            }
        }

        // property.declaration from property.bool
        /// <summary>The property value is either an object path `string` or <c>null</c> if the propery value was not set.</summary>
        public string Setting
        {
            get
            {
                return ManagementObject["Setting"] as string;
            }
            set
            {
                ManagementObject["Setting"] = value;
            }
        }

        // Constructor.declaration
        public Win32_NamedJobObjectSecLimit(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // Enumerates all the instances of the WMI class.declaration
        public static IList<Win32_NamedJobObjectSecLimit> GetInstances( string computerName  = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Win32_NamedJobObjectSecLimit>();

            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();

            var queryString = @"select * from Win32_NamedJobObjectSecLimit";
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
                instances.Add(new Win32_NamedJobObjectSecLimit(obj));
            }

            return instances;
        }
    }
}
