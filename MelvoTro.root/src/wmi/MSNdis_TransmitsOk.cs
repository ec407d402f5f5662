/*
 * Exposes MSNdis_TransmitsOk objects from Root\WMI as typed wrappers with a 64-bit counter.
 * GetInstances queries the class on a chosen machine and wraps every result. The properties read
 * and write named fields of the single held ManagementObject.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class MSNdis_TransmitsOk
    {
        //Property to hold the wrapped ManagementObject
        public ManagementObject ManagementObject { get; set; }


        // Property exposed from MSNdis_TransmitsOk
    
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
        
	        // Property exposed from MSNdis_TransmitsOk
    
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
        
	        // Property exposed from MSNdis_TransmitsOk
    
        public	System.Nullable<ulong> NdisTransmitsOk
        {
            get
            {
                // System.Management boxes uint64 values as ulong, so this cast succeeds only for
                // that type; a boxed uint or long gives null.
                return ManagementObject["NdisTransmitsOk"] as System.Nullable<ulong>;
                
            }
            set
            {
               // A Nullable<ulong> with no value stores null in the local copy; the change is not
               // saved to WMI here.
               ManagementObject["NdisTransmitsOk"] = value;
            }
        }
        
	      
        public MSNdis_TransmitsOk(ManagementObject obj) { ManagementObject = obj; }
        
        /// <summary>
        /// Returns a collection of MSNdis_TransmitsOk
        /// </summary>
        public static IList<MSNdis_TransmitsOk> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<MSNdis_TransmitsOk>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var strQuery = @"select * from MSNdis_TransmitsOk";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is inserted verbatim, so for filter InstanceName = 'x' the query ends
                // where InstanceName = 'x'.
                strQuery += " where " + filter;
            }
            var query = new ObjectQuery(strQuery);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0); 

            // Each object in the result set becomes one wrapper; an empty result gives an empty
            // list.
            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new root.wmi.MSNdis_TransmitsOk(obj));
            }

            return result;
        }
        
      
    }
}
