/*
 * Exposes one MSiSCSI_RADIUSConfig object from root\WMI through Active, UseRADIUSForCHAP,
 * InstanceName, Reserved, SharedSecretSizeInBytes, the SharedSecret byte array and the
 * RADIUSServer and BackupRADIUSServer values. The two server values are passed through as plain
 * objects. The others are typed by as casts or, for SharedSecret, by
 * CIM_VolatileStorage.ToNullableByteArray. GetInstances connects, runs a select with an optional
 * WQL condition and wraps each result, disposing its searcher and result collection when done.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    /// <summary cref="MSiSCSI_RADIUSConfig">MSiSCSI_RADIUSConfig Class</summary>
    public class MSiSCSI_RADIUSConfig
    {
        /// <summary>
        /// The <see cref="ManagementObject"/> instance.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary cref="MSiSCSI_RADIUSConfig.Active">MSiSCSI_RADIUSConfig.Active Property</summary>
        public System.Boolean? Active
        {
            get
            {
                return (ManagementObject["Active"] as System.Boolean?);
            }
            set
            {
                ManagementObject["Active"] = value;
            }
        }
    
        /// <summary cref="MSiSCSI_RADIUSConfig.BackupRADIUSServer">MSiSCSI_RADIUSConfig.BackupRADIUSServer Property</summary>
        public System.Object BackupRADIUSServer
        {
            get
            {
                // RADIUSServer is returned uncast, as whatever the indexer holds, possibly null,
                // so callers must check its runtime type before use.
                return ManagementObject["BackupRADIUSServer"];
            }
            set
            {
                // Any object is accepted and stored on the local object without type checks.
                ManagementObject["BackupRADIUSServer"] = value;
            }
        }
    
        /// <summary cref="MSiSCSI_RADIUSConfig.InstanceName">MSiSCSI_RADIUSConfig.InstanceName Property</summary>
        public System.String InstanceName
        {
            get
            {
                return (ManagementObject["InstanceName"] as System.String);
            }
            set
            {
                ManagementObject["InstanceName"] = value;
            }
        }
    
        /// <summary cref="MSiSCSI_RADIUSConfig.RADIUSServer">MSiSCSI_RADIUSConfig.RADIUSServer Property</summary>
        public System.Object RADIUSServer
        {
            get
            {
                return ManagementObject["RADIUSServer"];
            }
            set
            {
                ManagementObject["RADIUSServer"] = value;
            }
        }
    
        /// <summary cref="MSiSCSI_RADIUSConfig.Reserved">MSiSCSI_RADIUSConfig.Reserved Property</summary>
        public System.UInt32? Reserved
        {
            get
            {
                return (ManagementObject["Reserved"] as System.UInt32?);
            }
            set
            {
                ManagementObject["Reserved"] = value;
            }
        }
    
        /// <summary cref="MSiSCSI_RADIUSConfig.SharedSecret">MSiSCSI_RADIUSConfig.SharedSecret Property</summary>
        public System.Byte?[] SharedSecret
        {
            get
            {
                // The bytes come back as Byte?[] via CIM_VolatileStorage.ToNullableByteArray;
                // nothing here trims them or checks their length against SharedSecretSizeInBytes.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SharedSecret"]);
            }
            set
            {
                ManagementObject["SharedSecret"] = value;
            }
        }
    
        /// <summary cref="MSiSCSI_RADIUSConfig.SharedSecretSizeInBytes">MSiSCSI_RADIUSConfig.SharedSecretSizeInBytes Property</summary>
        public System.UInt32? SharedSecretSizeInBytes
        {
            get
            {
                return (ManagementObject["SharedSecretSizeInBytes"] as System.UInt32?);
            }
            set
            {
                ManagementObject["SharedSecretSizeInBytes"] = value;
            }
        }
    
        /// <summary cref="MSiSCSI_RADIUSConfig.UseRADIUSForCHAP">MSiSCSI_RADIUSConfig.UseRADIUSForCHAP Property</summary>
        public System.Boolean? UseRADIUSForCHAP
        {
            get
            {
                // A missing value or a non-Boolean box yields null, which callers should not read
                // as false.
                return (ManagementObject["UseRADIUSForCHAP"] as System.Boolean?);
            }
            set
            {
                ManagementObject["UseRADIUSForCHAP"] = value;
            }
        }
        
        /// <summary cref="MSiSCSI_RADIUSConfig.MSiSCSI_RADIUSConfig(ManagementObject)">MSiSCSI_RADIUSConfig Constructor</summary>
        public MSiSCSI_RADIUSConfig(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        /// <summary cref="MSiSCSI_RADIUSConfig.GetInstances()">MSiSCSI_RADIUSConfig.GetInstances() Method</summary>
        public static IList<MSiSCSI_RADIUSConfig> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSiSCSI_RADIUSConfig> collection = new List<MSiSCSI_RADIUSConfig>();
            
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect throws before the query is built if the machine cannot be reached.
            scope.Connect();
            
            string queryStr = "select * from MSiSCSI_RADIUSConfig";
            // A null or empty filter means no where clause; other text is raw WQL.
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += " where " + filter;
            }
            
            ObjectQuery query = new ObjectQuery(queryStr);
            
            // The using blocks dispose the searcher and the result collection on exit, including
            // when enumeration throws; the wrappers already added keep their ManagementObject
            // references.
            using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
            {
                // The value is in minutes, not seconds: TimeSpan(0, 20, 0) is the default
                // twenty-minute search timeout.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); 
                using (ManagementObjectCollection results = searcher.Get())
                {
                    // Each enumerated object is wrapped once, so the list follows the query result
                    // in order.
                    foreach (ManagementObject item in results)
                    {
                        collection.Add(new MSiSCSI_RADIUSConfig(item));
                    }
                }
            }
            
            return collection;
        }
    }
}
