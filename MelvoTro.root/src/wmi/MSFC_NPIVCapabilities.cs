/*
 * Exposes one record of the MSFC_NPIVCapabilities WMI class in Root\WMI as typed nullable
 * properties: two DhChap availability flags, a maximum virtual port count, Active and
 * InstanceName. GetInstances queries a chosen machine and wraps every result; setters only change
 * the local object.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Linq;
    using System.Collections;
    using System.Collections.Generic;
    using System.Management;
    
    
    ///<summary>
    /// Represents the WMI class MSFC_NPIVCapabilities
    ///</summary>
    public class MSFC_NPIVCapabilities {
        
        /// <summary>
        /// Every property indexes this object by name, so it must be non-null before any property
        /// is read.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public bool? Active {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }
        
        /// <summary>
        /// The 'as bool?' cast gives null rather than throwing when the value is null or not a
        /// boolean.
        /// </summary>
        public bool? DhChapAvailableOnPhysicalPort {
            get => ManagementObject["DhChapAvailableOnPhysicalPort"] as bool?;
            set => ManagementObject["DhChapAvailableOnPhysicalPort"] = value;
        }
        
        public bool? DhChapAvailableOnVirtualPorts {
            get => ManagementObject["DhChapAvailableOnVirtualPorts"] as bool?;
            set => ManagementObject["DhChapAvailableOnVirtualPorts"] = value;
        }
        
        public string InstanceName {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }
        
        /// <summary>
        /// Read as uint?; a value boxed as any other numeric type also comes back null.
        /// </summary>
        public uint? MaxVirtualPortCount {
            get => ManagementObject["MaxVirtualPortCount"] as uint?;
            set => ManagementObject["MaxVirtualPortCount"] = value;
        }
        
        public MSFC_NPIVCapabilities(ManagementObject obj) 
        {
            ManagementObject = obj;
        }

        public static IList<MSFC_NPIVCapabilities> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var r = new List<MSFC_NPIVCapabilities>();

            // The namespace path is built by concatenation; "." targets the local machine.
            ManagementScope ms = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            ms.Connect();
            string query = "select * from MSFC_NPIVCapabilities";        
            
            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }
            
            ObjectQuery objectQuery = new ObjectQuery(query);
            var moSearcher = new ManagementObjectSearcher(ms, objectQuery);
            moSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject moPdt in moSearcher.Get())
            {
                r.Add(new MSFC_NPIVCapabilities(moPdt));
            }
            
            return r;
        }
    }
}
