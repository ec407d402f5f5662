/*
 * Exposes MSNdis_MediaSupported objects from Root\WMI as typed wrappers. GetInstances queries the
 * class on a chosen machine and wraps each result. The array field is turned into Nullable<uint>[]
 * on read by a helper on CIM_VolatileStorage, while the scalar fields are cast directly from the
 * one held ManagementObject.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class MSNdis_MediaSupported
    {
        //Property to hold the wrapped ManagementObject
        public ManagementObject ManagementObject { get; set; }


        // Property exposed from MSNdis_MediaSupported
    
        public	System.Nullable<bool> Active
        {
            get
            {
                return ManagementObject["Active"] as System.Nullable<bool>;
                
            }
            set
            {
               ManagementObject["Active"] = value;
            }
        }
        
	        // Property exposed from MSNdis_MediaSupported
    
        public	string InstanceName
        {
            get
            {
                return ManagementObject["InstanceName"] as string;
                
            }
            set
            {
               ManagementObject["InstanceName"] = value;
            }
        }
        
	        // Property exposed from MSNdis_MediaSupported
    
        public	System.Nullable<uint>[] NdisMediaSupported
        {
            get
            {
                // Reads are converted by ToNullableUIntArray, while the setter stores the
                // Nullable<uint>[] exactly as given, so writes and reads do not pass through the
                // same conversion.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["NdisMediaSupported"]);
                
            }
            set
            {
               ManagementObject["NdisMediaSupported"] = value;
            }
        }
        
	        // Property exposed from MSNdis_MediaSupported
    
        public	System.Nullable<uint> NumberElements
        {
            get
            {
                // NumberElements is a separate field read on its own; nothing here compares it
                // with the length of NdisMediaSupported.
                return ManagementObject["NumberElements"] as System.Nullable<uint>;
                
            }
            set
            {
               ManagementObject["NumberElements"] = value;
            }
        }
        
	      
        public MSNdis_MediaSupported(ManagementObject obj) { ManagementObject = obj; }
        
        /// <summary>
        /// Returns a collection of MSNdis_MediaSupported
        /// </summary>
        public static IList<MSNdis_MediaSupported> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<MSNdis_MediaSupported>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var strQuery = @"select * from MSNdis_MediaSupported";
            if (!string.IsNullOrEmpty(filter))
            {
                strQuery += " where " + filter;
            }
            var query = new ObjectQuery(strQuery);
            var searcher = new ManagementObjectSearcher(scope, query);
            // The value counts minutes, so the default 20 allows the query 20 minutes; it is set
            // after Connect and does not limit the connection step.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0); 

            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new root.wmi.MSNdis_MediaSupported(obj));
            }

            // When nothing matches, the caller gets an empty list, not null.
            return result;
        }
        
      
    }
}
