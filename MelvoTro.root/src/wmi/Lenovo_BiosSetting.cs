/*
 * Wraps one BIOS setting object from Root\WMI, exposing its Active flag, CurrentSetting text and
 * InstanceName; GetInstances returns a wrapper for every instance found on the target machine.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Linq;
    using System.Collections;
    using System.Collections.Generic;
    using System.Management;
    
    
    ///<summary>
    /// Represents the WMI class Lenovo_BiosSetting
    ///</summary>
    public class Lenovo_BiosSetting {
        
        public ManagementObject ManagementObject { get; set; }

        public bool? Active {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }
        
        public string CurrentSetting {
            // Yields null when the WMI value is null or not a string; assigning changes only the
            // local object until something calls Put.
            get => ManagementObject["CurrentSetting"] as string;
            set => ManagementObject["CurrentSetting"] = value;
        }
        
        public string InstanceName {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }
        
        public Lenovo_BiosSetting(ManagementObject obj) 
        {
            ManagementObject = obj;
        }

        public static IList<Lenovo_BiosSetting> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var r = new List<Lenovo_BiosSetting>();

            // A remote computerName builds \\name\Root\WMI; Connect uses default connection
            // options, so the caller's own credentials apply.
            ManagementScope ms = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            ms.Connect();
            string query = "select * from Lenovo_BiosSetting";        
            
            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }
            
            ObjectQuery objectQuery = new ObjectQuery(query);
            var moSearcher = new ManagementObjectSearcher(ms, objectQuery);
            // A connectTimeout of 20 becomes TimeSpan(0, 20, 0), which is twenty minutes.
            moSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // Each result object is stored by reference in a new wrapper.
            foreach (ManagementObject moPdt in moSearcher.Get())
            {
                r.Add(new Lenovo_BiosSetting(moPdt));
            }
            
            return r;
        }
    }
}
