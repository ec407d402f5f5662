/*
 * Exposes one INTEL_ATIM_WINDOW_SIZE_OID object from root\WMI through Active, AtimWindowSize and
 * InstanceName, which are nullable typed views over the ManagementObject indexer. GetInstances
 * connects to the given machine, selects every instance of the class, optionally narrowed by a WQL
 * condition, and wraps each result; the properties then read and write the wrapped object by name.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    /// <summary cref="INTEL_ATIM_WINDOW_SIZE_OID">INTEL_ATIM_WINDOW_SIZE_OID Class</summary>
    public class INTEL_ATIM_WINDOW_SIZE_OID
    {
        /// <summary>
        /// The <see cref="ManagementObject"/> instance.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary cref="INTEL_ATIM_WINDOW_SIZE_OID.Active">INTEL_ATIM_WINDOW_SIZE_OID.Active Property</summary>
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
    
        /// <summary cref="INTEL_ATIM_WINDOW_SIZE_OID.AtimWindowSize">INTEL_ATIM_WINDOW_SIZE_OID.AtimWindowSize Property</summary>
        public System.UInt32? AtimWindowSize
        {
            // AtimWindowSize is null when WMI has no value or boxes it as something other than
            // UInt32; a stored 0 comes back as 0, so null and zero stay distinct.
            get
            {
                return (ManagementObject["AtimWindowSize"] as System.UInt32?);
            }
            set
            {
                ManagementObject["AtimWindowSize"] = value;
            }
        }
    
        /// <summary cref="INTEL_ATIM_WINDOW_SIZE_OID.InstanceName">INTEL_ATIM_WINDOW_SIZE_OID.InstanceName Property</summary>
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
        
        /// <summary cref="INTEL_ATIM_WINDOW_SIZE_OID.INTEL_ATIM_WINDOW_SIZE_OID(ManagementObject)">INTEL_ATIM_WINDOW_SIZE_OID Constructor</summary>
        public INTEL_ATIM_WINDOW_SIZE_OID(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        /// <summary cref="INTEL_ATIM_WINDOW_SIZE_OID.GetInstances()">INTEL_ATIM_WINDOW_SIZE_OID.GetInstances() Method</summary>
        public static IList<INTEL_ATIM_WINDOW_SIZE_OID> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<INTEL_ATIM_WINDOW_SIZE_OID> collection = new List<INTEL_ATIM_WINDOW_SIZE_OID>();
            
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect runs first and throws if the machine or namespace cannot be reached, before
            // any query text is built.
            scope.Connect();
            
            string queryStr = "select * from INTEL_ATIM_WINDOW_SIZE_OID";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is inserted as raw WQL after where; a null or empty string skips the
                // clause, and all instances are returned.
                queryStr += " where " + filter;
            }
            
            ObjectQuery query = new ObjectQuery(queryStr);
            
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The timeout is in minutes because connectTimeout is the TimeSpan minutes argument:
            // the default 20 means 00:20:00.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); 
            foreach (ManagementObject item in searcher.Get())
            {
                collection.Add(new INTEL_ATIM_WINDOW_SIZE_OID(item));
            }
            
            return collection;
        }
    }
}
