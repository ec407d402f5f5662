/*
 * Exposes a ProcessorBiosCStates WMI object from Root\WMI through typed properties: latency
 * values, a version number, three reserved fields and an untyped Cst value. GetInstances connects
 * to a chosen machine, runs a select with an optional WQL condition and wraps each result. All
 * setters act only on the local object; nothing calls Put.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Linq;
    using System.Collections;
    using System.Collections.Generic;
    using System.Management;
    
    
    ///<summary>
    /// Represents the WMI class ProcessorBiosCStates
    ///</summary>
    public class ProcessorBiosCStates {
        
        public ManagementObject ManagementObject { get; set; }

        public bool? Active {
            get => ManagementObject["Active"] as bool?;
            set => ManagementObject["Active"] = value;
        }
        
        /// <summary>
        /// Cst is returned raw, with no cast, so callers must check its runtime type themselves;
        /// the setter stores whatever object is given.
        /// </summary>
        public object Cst {
            get => ManagementObject["Cst"];
            set => ManagementObject["Cst"] = value;
        }
        
        public uint? CStateVersionInUse {
            get => ManagementObject["CStateVersionInUse"] as uint?;
            set => ManagementObject["CStateVersionInUse"] = value;
        }
        
        /// <summary>
        /// Like the other uint? getters, a null value or one boxed as another type reads back as
        /// null.
        /// </summary>
        public uint? FadtC2Latency {
            get => ManagementObject["FadtC2Latency"] as uint?;
            set => ManagementObject["FadtC2Latency"] = value;
        }
        
        public uint? FadtC3Latency {
            get => ManagementObject["FadtC3Latency"] as uint?;
            set => ManagementObject["FadtC3Latency"] = value;
        }
        
        public string InstanceName {
            get => ManagementObject["InstanceName"] as string;
            set => ManagementObject["InstanceName"] = value;
        }
        
        public uint? NtNumber {
            get => ManagementObject["NtNumber"] as uint?;
            set => ManagementObject["NtNumber"] = value;
        }
        
        public uint? Reserved1 {
            get => ManagementObject["Reserved1"] as uint?;
            set => ManagementObject["Reserved1"] = value;
        }
        
        public uint? Reserved2 {
            get => ManagementObject["Reserved2"] as uint?;
            set => ManagementObject["Reserved2"] = value;
        }
        
        /// <summary>
        /// Unlike Reserved1 and Reserved2, this field is read as ulong?, so a value boxed as uint
        /// would come back null.
        /// </summary>
        public ulong? Reserved3 {
            get => ManagementObject["Reserved3"] as ulong?;
            set => ManagementObject["Reserved3"] = value;
        }
        
        public ProcessorBiosCStates(ManagementObject obj) 
        {
            ManagementObject = obj;
        }

        public static IList<ProcessorBiosCStates> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var r = new List<ProcessorBiosCStates>();

            ManagementScope ms = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect opens the scope before the query exists, so connection failures surface
            // before any search.
            ms.Connect();
            string query = "select * from ProcessorBiosCStates";        
            
            if (!string.IsNullOrEmpty(filter))
            {
                query = query + " where " + filter;
            }
            
            ObjectQuery objectQuery = new ObjectQuery(query);
            var moSearcher = new ManagementObjectSearcher(ms, objectQuery);
            // connectTimeout is interpreted as minutes; 20 gives TimeSpan(0, 20, 0).
            moSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject moPdt in moSearcher.Get())
            {
                r.Add(new ProcessorBiosCStates(moPdt));
            }
            
            return r;
        }
    }
}
