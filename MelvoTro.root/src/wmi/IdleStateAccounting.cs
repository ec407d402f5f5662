/*
 * Exposes one idle-accounting WMI object from Root\WMI through typed properties, and GetInstances
 * queries that namespace on a chosen machine and wraps each result. Property setters change only
 * the wrapped object's local values; nothing here calls Put.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Linq;
    using System.Collections;
    using System.Collections.Generic;
    using System.Management;
    
    
    ///<summary>
    /// Represents the WMI class IdleStateAccounting
    ///</summary>
    public class IdleStateAccounting {
        
        /// <summary>
        /// Every property reads and writes this object by property name, so it must be set before
        /// any property is used.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// The 'as' cast turns a null WMI value, or one boxed as another type, into null instead of
        /// throwing.
        /// </summary>
        public uint? FailedTransitions {
            get => ManagementObject["FailedTransitions"] as uint?;
            set => ManagementObject["FailedTransitions"] = value;
        }
        
        public uint?[] IdleTimeBuckets {
            // Conversion of the raw array is handed to a CIM_VolatileStorage helper; the setter
            // stores the given array unchanged.
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["IdleTimeBuckets"]);
            set => ManagementObject["IdleTimeBuckets"] = value;
        }
        
        public uint? IdleTransitions {
            get => ManagementObject["IdleTransitions"] as uint?;
            set => ManagementObject["IdleTransitions"] = value;
        }
        
        public uint? InvalidBucketIndex {
            get => ManagementObject["InvalidBucketIndex"] as uint?;
            set => ManagementObject["InvalidBucketIndex"] = value;
        }
        
        public ulong? TotalTime {
            get => ManagementObject["TotalTime"] as ulong?;
            set => ManagementObject["TotalTime"] = value;
        }
        
        public IdleStateAccounting(ManagementObject obj) 
        {
            ManagementObject = obj;
        }

        public static IList<IdleStateAccounting> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var r = new List<IdleStateAccounting>();

            ManagementScope ms = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            ms.Connect();
            string query = "select * from IdleStateAccounting";        
            
            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }
            
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (var moSearcher = new ManagementObjectSearcher(ms, objectQuery))
            {
                // TimeSpan(hours, minutes, seconds) makes connectTimeout a count of minutes, so
                // the default 20 allows a 20-minute search; it applies to the search, not to the
                // Connect call above.
                moSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                // The searcher and the result collection are disposed when these blocks end.
                using (var moCollection = moSearcher.Get())
                {
                    foreach (ManagementObject moPdt in moCollection)
                    {
                        r.Add(new IdleStateAccounting(moPdt));
                    }
                }
            }
            
            return r;
        }
    }
}
