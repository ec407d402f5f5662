namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    using System.ComponentModel.Design.Serialization;
    using System.Linq;

    // Summary:
    //     The Win32_TokenGroups WMI class contains information about an access token associated with a logon session.
    public class Win32_TokenGroups
    {
        // property.declaration from property.generic
        public System.Management.ManagementObject ManagementObject { get; set; }

        // property.declaration from property.uint
        /// <summary>Number of groups associated with the access token.</summary>
        /// <remarks><para>This property returns the array of groups associated with the access token.</para></remarks>
        public System.Nullable<uint> GroupCount
        {
            get
            {
                return ManagementObject["GroupCount"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["GroupCount"] = value;
            }
        }

        // property.declaration from property.stringArray
        /// <summary>This property returns the array of groups associated with the access token.</summary>
        public object[] Groups
        {
            get
            {
                return ManagementObject["Groups"] as object[];
            }
            set
            {
                ManagementObject["Groups"] = value;
            }
        }

        // Constructor.declaration
        public Win32_TokenGroups(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // Enumerates all the instances of the WMI class.declaration
        public static IList<Win32_TokenGroups> GetInstances( string computerName  = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<Win32_TokenGroups>();

            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();

            var queryString = @"select * from Win32_TokenGroups";
            if (!String.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var queryObject = new ObjectQuery(queryString);

            var searcher = new ManagementObjectSearcher(managementScope, queryObject);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject obj in searcher.Get())
            {
                instances.Add(new Win32_TokenGroups(obj));
            }

            return instances;
        }
    }
}
