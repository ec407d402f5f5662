/*
 * Exposes one MSWmi_Guid object from root\WMI, whose only property, Guid, is read as a Byte?[]
 * through CIM_VolatileStorage.ToNullableByteArray. GetInstances connects to a machine, selects the
 * class with an optional WQL condition and wraps each returned object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    /// <summary cref="MSWmi_Guid">MSWmi_Guid Class</summary>
    public class MSWmi_Guid
    {
        /// <summary>
        /// The <see cref="ManagementObject"/> instance.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary cref="MSWmi_Guid.Guid">MSWmi_Guid.Guid Property</summary>
        public System.Byte?[] Guid
        {
            get
            {
                // Guid is returned as a nullable byte array, not as a System.Guid, and any
                // conversion is up to the caller.
                return (MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["Guid"]));
            }
            set
            {
                // The setter stores the array as given, on the local object only.
                ManagementObject["Guid"] = value;
            }
        }
        
        /// <summary cref="MSWmi_Guid.MSWmi_Guid(ManagementObject)">MSWmi_Guid Constructor</summary>
        public MSWmi_Guid(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        /// <summary cref="MSWmi_Guid.GetInstances()">MSWmi_Guid.GetInstances() Method</summary>
        public static IList<MSWmi_Guid> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSWmi_Guid> collection = new List<MSWmi_Guid>();
            
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            
            string queryStr = "select * from MSWmi_Guid";
            // A null or empty filter lists every instance; other text is appended after where as
            // raw WQL.
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += " where " + filter;
            }
            
            ObjectQuery query = new ObjectQuery(queryStr);
            
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout is the TimeSpan minutes argument, so 20 means twenty minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); 
            foreach (ManagementObject item in searcher.Get())
            {
                collection.Add(new MSWmi_Guid(item));
            }
            
            return collection;
        }
    }
}
