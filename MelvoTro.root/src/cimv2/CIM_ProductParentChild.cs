namespace MelvoTro.root.cimv2
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    using System.ComponentModel.Design.Serialization;
    using System.Linq;

    // Summary:
    //     An associator that relates a product's component property value to its parent.
    public class CIM_ProductParentChild
    {
        // property.declaration from property.generic
        public System.Management.ManagementObject ManagementObject { get; set; }

        // property.declaration from property.bool
        /// <summary>The property value is either an object path `string` or <c>null</c> if the propery value was not set.</summary>
        public string Child
        {
            get
            {
                return ManagementObject["Child"] as string;
            }
            set
            {
                ManagementObject["Child"] = value;
            }
        }

        // property.declaration from property.bool
        /// <summary>The property value is either an object path `string` or <c>null</c> if the propery value was not set.</summary>
        public string Parent
        {
            get
            {
                return ManagementObject["Parent"] as string;
            }
            set
            {
                ManagementObject["Parent"] = value;
            }
        }

        // Constructor.declaration
        public CIM_ProductParentChild(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        // Enumerates all the instances of the WMI class.declaration
        public static IList<CIM_ProductParentChild> GetInstances( string computerName  = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new List<CIM_ProductParentChild>();

            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            managementScope.Connect();

            var queryString = @"select * from CIM_ProductParentChild";
            if (!String.IsNullOrEmpty(filter))
            {
                queryString += " where " + filter;
            }

            var queryObject = new ObjectQuery(queryString);

            using (var searcher = new ManagementObjectSearcher(managementScope, queryObject))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (var results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject obj in results)
                    {
                        instances.Add(new CIM_ProductParentChild(obj));
                    }
                }
            }

            return instances;
        }
    }
}
