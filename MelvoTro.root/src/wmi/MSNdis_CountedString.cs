/*
 * Wraps MSNdis_CountedString objects from Root\WMI in typed objects, with a static query that
 * builds one wrapper for each returned ManagementObject. Both properties read and write that
 * wrapped object by name, and the character field is converted on read by a helper on
 * CIM_VolatileStorage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class MSNdis_CountedString
    {
        //Property to hold the wrapped ManagementObject
        public ManagementObject ManagementObject { get; set; }


        // Property exposed from MSNdis_CountedString
    
        public	System.Nullable<uint> Length
        {
            get
            {
                return ManagementObject["Length"] as System.Nullable<uint>;
                
            }
            set
            {
               ManagementObject["Length"] = value;
            }
        }
        
	        // Property exposed from MSNdis_CountedString
    
        public	System.Nullable<char>[] String
        {
            get
            {
                // Reads go through ToNullableCharArray, but the setter below stores the
                // Nullable<char>[] exactly as given, so a write and a later read do not pass
                // through the same conversion.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableCharArray(ManagementObject["String"]);
                
            }
            set
            {
               ManagementObject["String"] = value;
            }
        }
        
	      
        public MSNdis_CountedString(ManagementObject obj) { ManagementObject = obj; }
        
        /// <summary>
        /// Returns a collection of MSNdis_CountedString
        /// </summary>
        public static IList<MSNdis_CountedString> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // When no objects match, the method returns this list empty rather than null.
            var result = new List<MSNdis_CountedString>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect throws if the machine or namespace cannot be reached, and nothing here
            // catches the exception, so the caller never gets a partial list.
            scope.Connect();
            var strQuery = @"select * from MSNdis_CountedString";
            if (!string.IsNullOrEmpty(filter))
            {
                strQuery += " where " + filter;
            }
            var query = new ObjectQuery(strQuery);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0); 

            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new root.wmi.MSNdis_CountedString(obj));
            }

            return result;
        }
        
      
    }
}
