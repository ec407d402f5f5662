/*
 * Exposes MSNdis_TransmitBlockSize objects from Root\WMI as typed wrappers. GetInstances connects
 * to the chosen machine, runs a select query with an optional where clause and wraps each
 * ManagementObject it returns. The properties read and write named fields of that held object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class MSNdis_TransmitBlockSize
    {
        //Property to hold the wrapped ManagementObject
        public ManagementObject ManagementObject { get; set; }


        // Property exposed from MSNdis_TransmitBlockSize
    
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
        
	        // Property exposed from MSNdis_TransmitBlockSize
    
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
        
	        // Property exposed from MSNdis_TransmitBlockSize
    
        public	System.Nullable<uint> NdisTransmitBlockSize
        {
            get
            {
                // WMI must supply the value boxed as a uint; an empty field or any other boxed
                // type makes the cast return null.
                return ManagementObject["NdisTransmitBlockSize"] as System.Nullable<uint>;
                
            }
            set
            {
               // Assigning null clears the field in the local copy; nothing here writes back to
               // WMI.
               ManagementObject["NdisTransmitBlockSize"] = value;
            }
        }
        
	      
        public MSNdis_TransmitBlockSize(ManagementObject obj) { ManagementObject = obj; }
        
        /// <summary>
        /// Returns a collection of MSNdis_TransmitBlockSize
        /// </summary>
        public static IList<MSNdis_TransmitBlockSize> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<MSNdis_TransmitBlockSize>();
            // For the default computerName "." the path is \\.\Root\WMI, the local machine; any
            // other value names a remote host.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var strQuery = @"select * from MSNdis_TransmitBlockSize";
            if (!string.IsNullOrEmpty(filter))
            {
                strQuery += " where " + filter;
            }
            var query = new ObjectQuery(strQuery);
            var searcher = new ManagementObjectSearcher(scope, query);
            // The middle TimeSpan argument is minutes, so the default 20 allows a 20-minute query;
            // it does not bound the earlier Connect.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0); 

            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new root.wmi.MSNdis_TransmitBlockSize(obj));
            }

            return result;
        }
        
      
    }
}
