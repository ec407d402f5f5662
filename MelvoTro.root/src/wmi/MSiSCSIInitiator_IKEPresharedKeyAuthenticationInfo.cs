/*
 * Presents one record of the MSiSCSIInitiator_IKEPresharedKeyAuthenticationInfo WMI class from
 * Root\WMI as typed properties, two of them byte arrays. GetInstances fetches the records from a
 * chosen machine, optionally filtered by WQL, and wraps each; setters alter only the local object,
 * and nothing calls Put.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Linq;
    using System.Collections;
    using System.Collections.Generic;
    using System.Management;
    
    
    ///<summary>
    /// Represents the WMI class MSiSCSIInitiator_IKEPresharedKeyAuthenticationInfo
    ///</summary>
    public class MSiSCSIInitiator_IKEPresharedKeyAuthenticationInfo {
        
        public ManagementObject ManagementObject { get; set; }

        public uint? AuthMethod {
            get => ManagementObject["AuthMethod"] as uint?;
            set => ManagementObject["AuthMethod"] = value;
        }
        
        public byte?[] Id {
            // Raw array conversion is left to a CIM_VolatileStorage helper; the setter stores the
            // byte?[] as given.
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["Id"]);
            set => ManagementObject["Id"] = value;
        }
        
        public uint? IdType {
            get => ManagementObject["IdType"] as uint?;
            set => ManagementObject["IdType"] = value;
        }
        
        public byte?[] key {
            get => MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["key"]);
            set => ManagementObject["key"] = value;
        }
        
        /// <summary>
        /// Read as a 64-bit unsigned value; null if the WMI value is null or boxed as another type.
        /// </summary>
        public ulong? SecurityFlags {
            get => ManagementObject["SecurityFlags"] as ulong?;
            set => ManagementObject["SecurityFlags"] = value;
        }
        
        public MSiSCSIInitiator_IKEPresharedKeyAuthenticationInfo(ManagementObject obj) 
        {
            ManagementObject = obj;
        }

        public static IList<MSiSCSIInitiator_IKEPresharedKeyAuthenticationInfo> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var r = new List<MSiSCSIInitiator_IKEPresharedKeyAuthenticationInfo>();

            ManagementScope ms = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect is made before the query, so an unreachable host or denied access fails
            // here, before any search.
            ms.Connect();
            string query = "select * from MSiSCSIInitiator_IKEPresharedKeyAuthenticationInfo";        
            
            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }
            
            ObjectQuery objectQuery = new ObjectQuery(query);
            var moSearcher = new ManagementObjectSearcher(ms, objectQuery);
            // connectTimeout counts minutes; for example, 3 gives TimeSpan(0, 3, 0).
            moSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject moPdt in moSearcher.Get())
            {
                r.Add(new MSiSCSIInitiator_IKEPresharedKeyAuthenticationInfo(moPdt));
            }
            
            return r;
        }
    }
}
