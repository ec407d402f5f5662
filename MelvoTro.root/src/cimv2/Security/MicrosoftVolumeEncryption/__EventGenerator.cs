using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2.Security.MicrosoftVolumeEncryption
{
    public class __EventGenerator
    {
        public ManagementObject ManagementObject { get; set; }
        public __EventGenerator(System.Management.ManagementObject obj) : base()
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Return a collection of instances of the underlying ManagementObject using the given filter.
        /// </summary>
        /// <param name="filter">
        /// WMI filter criteria for the instances, for example: "Name='Notepad.exe'".
        /// Leave null or empty to return all instances.
        /// </param>
        /// <returns>
        /// Collection of __EventGenerator instances
        /// </returns>
        public static IList<__EventGenerator> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<__EventGenerator> collection = new System.Collections.Generic.List<__EventGenerator>();
            
            ManagementScope managementScope = new ManagementScope(string.Concat("\\\\", computerName, "\\Root\\cimv2\\Security\\MicrosoftVolumeEncryption"));
            managementScope.Connect();
            string queryServices = "select * from __EventGenerator";
            
            // Add filter conditions if specified
            if(!string.IsNullOrEmpty(filter))
                queryServices += " where " + filter;
            
            ObjectQuery query = new ObjectQuery(queryServices);
            ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(managementScope, query);
            
            objectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject managementObject in objectSearcher.Get())
            {
                collection.Add(new __EventGenerator(managementObject));
            }
            return collection;
        }
    }
}
