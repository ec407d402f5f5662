/*
 * Wraps ProcessorAcpiTsd WMI objects from Root\WMI with typed Active, Count and InstanceName
 * properties plus an untyped Dependency array; GetInstances queries a chosen machine and wraps
 * every result, disposing the searcher and collection afterwards.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Linq;
    using System.Collections;
    using System.Collections.Generic;
    using System.Management;
    
    
    ///<summary>
    /// Represents the WMI class ProcessorAcpiTsd
    ///</summary>
    public class ProcessorAcpiTsd {
        
        /// <summary>
        /// All properties go through this object; they throw NullReferenceException if it is null.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public bool? Active {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }
        
        public uint? Count {
            get => ManagementObject["Count"] as uint?;
            set => ManagementObject["Count"] = value;
        }
        
        /// <summary>
        /// The 'as object[]' cast yields null for a null or non-array value; elements are left as
        /// the raw WMI values.
        /// </summary>
        public object[] Dependency {
            get => ManagementObject["Dependency"] as object[];
            set => ManagementObject["Dependency"] = value;
        }
        
        public string InstanceName {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }
        
        public ProcessorAcpiTsd(ManagementObject obj) 
        {
            ManagementObject = obj;
        }

        public static IList<ProcessorAcpiTsd> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var r = new List<ProcessorAcpiTsd>();

            // The path \\computerName\Root\WMI is assembled here; the default "." means the local
            // machine.
            ManagementScope ms = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            ms.Connect();
            string query = "select * from ProcessorAcpiTsd";        
            
            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }
            
            ObjectQuery objectQuery = new ObjectQuery(query);
            using (var moSearcher = new ManagementObjectSearcher(ms, objectQuery))
            {
                // TimeSpan(0, connectTimeout, 0) treats the argument as minutes, so 20 means
                // twenty minutes.
                moSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (var moResults = moSearcher.Get())
                {
                    foreach (ManagementObject moPdt in moResults)
                    {
                        r.Add(new ProcessorAcpiTsd(moPdt));
                    }
                }
            }
            
            return r;
        }
    }
}
