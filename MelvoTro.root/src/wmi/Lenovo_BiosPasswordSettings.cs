/*
 * Reads one BIOS password-settings object from Root\WMI as typed nullable properties, each mapped
 * by name onto the wrapped ManagementObject. GetInstances connects to the given machine, runs a
 * select over the class with an optional WQL condition and wraps each match; setters alter only
 * the local copy of the object.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Linq;
    using System.Collections;
    using System.Collections.Generic;
    using System.Management;
    
    
    ///<summary>
    /// Represents the WMI class Lenovo_BiosPasswordSettings
    ///</summary>
    public class Lenovo_BiosPasswordSettings {
        
        /// <summary>
        /// Holds the object every property indexes into; replacing it switches all properties to
        /// the new instance.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public bool? Active {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }
        
        public string InstanceName {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }
        
        /// <summary>
        /// A null value, or a value not boxed as uint, yields null here rather than an exception.
        /// </summary>
        public uint? MaxLength {
            get => ManagementObject["MaxLength"] as uint?;
            set => ManagementObject["MaxLength"] = value;
        }
        
        public uint? MinLength {
            get => ManagementObject["MinLength"] as uint?;
            set => ManagementObject["MinLength"] = value;
        }
        
        public uint? PasswordMode {
            get => ManagementObject["PasswordMode"] as uint?;
            set => ManagementObject["PasswordMode"] = value;
        }
        
        public uint? PasswordState {
            get => ManagementObject["PasswordState"] as uint?;
            set => ManagementObject["PasswordState"] = value;
        }
        
        public uint? SupportedEncodings {
            get => ManagementObject["SupportedEncodings"] as uint?;
            set => ManagementObject["SupportedEncodings"] = value;
        }
        
        public uint? SupportedKeyboard {
            get => ManagementObject["SupportedKeyboard"] as uint?;
            set => ManagementObject["SupportedKeyboard"] = value;
        }
        
        public Lenovo_BiosPasswordSettings(ManagementObject obj) 
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns an empty list, not null, when no instance matches.
        /// </summary>
        public static IList<Lenovo_BiosPasswordSettings> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var r = new List<Lenovo_BiosPasswordSettings>();

            ManagementScope ms = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            ms.Connect();
            string query = "select * from Lenovo_BiosPasswordSettings";        
            
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text follows WHERE unchanged, so "Active = TRUE" is appended as "
                // where Active = TRUE" and must be valid WQL.
                query = query + " where " + filter;
            }
            
            ObjectQuery objectQuery = new ObjectQuery(query);
            var moSearcher = new ManagementObjectSearcher(ms, objectQuery);
            // connectTimeout counts minutes here and limits the search, not the Connect call
            // above.
            moSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject moPdt in moSearcher.Get())
            {
                r.Add(new Lenovo_BiosPasswordSettings(moPdt));
            }
            
            return r;
        }
    }
}
