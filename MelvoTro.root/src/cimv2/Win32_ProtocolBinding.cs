namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    using System.ComponentModel.Design.Serialization;
    using System.Linq;

    // Summary:
    //     The Win32_ProtocolBinding WMI class represents an association of a protocol and a service.
    public class Win32_ProtocolBinding
    {
        // property.declaration from property.generic
        public System.Management.ManagementObject ManagementObject { get; set; }

        // property.declaration from property.bool
        /// <summary>The property value is either an object path `string` or <c>null</c> if the propery value was not set.</summary>
        public string Antecedent
        {
            get
            {
                return ManagementObject["Antecedent"] as string;
            }
            set
            {
                ManagementObject["Antecedent"] = value;
            }
        }

        // property.declaration from property.bool
        /// <summary>The property value is either an object path `string` or <c>null</c> if the propery value was not set.</summary>
        public string Dependent
        {
            get
            {
                return ManagementObject["Dependent"] as string;
            }
            set
            {
                ManagementObject["Dependent"] = value;
            }
        }

        // property.declaration from property.bool
        /// <summary>The property value is either an object path `string` or <c>null</c> if the propery value was not set.</summary>
        public string Device
        {
            get
            {
                return ManagementObject["Device"] as string;
            }
            set
            {
                ManagementObject["Device"] = value;
            }
        }

        // Constructor.declaration
        public Win32_ProtocolBinding(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // Enumerates all the instances of the WMI class.declaration
        public static IList<Win32_ProtocolBinding> GetInstances( string computerName  = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Win32_ProtocolBinding>();

            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();

            var queryString = @"select * from Win32_ProtocolBinding";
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
                instances.Add(new Win32_ProtocolBinding(obj));
            }

            return instances;
        }
    }
}
