/*
 * Exposes MSNdis_NetworkDirectVersion objects from Root\WMI as typed wrappers holding two version
 * numbers. GetInstances builds the scope for a machine, queries the class and wraps each returned
 * ManagementObject. The properties read and write named fields of that held object.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class MSNdis_NetworkDirectVersion
    {
        //Property to hold the wrapped ManagementObject
        public ManagementObject ManagementObject { get; set; }


        // Property exposed from MSNdis_NetworkDirectVersion
    
        public	System.Nullable<uint> MajorVersionNumber
        {
            get
            {
                // The major and minor numbers are read separately, so one can be null while the
                // other has a value.
                return ManagementObject["MajorVersionNumber"] as System.Nullable<uint>;
                
            }
            set
            {
               ManagementObject["MajorVersionNumber"] = value;
            }
        }
        
	        // Property exposed from MSNdis_NetworkDirectVersion
    
        public	System.Nullable<uint> MinorVersionNumber
        {
            get
            {
                return ManagementObject["MinorVersionNumber"] as System.Nullable<uint>;
                
            }
            set
            {
               ManagementObject["MinorVersionNumber"] = value;
            }
        }
        
	      
        public MSNdis_NetworkDirectVersion(ManagementObject obj) { ManagementObject = obj; }
        
        /// <summary>
        /// Returns a collection of MSNdis_NetworkDirectVersion
        /// </summary>
        public static IList<MSNdis_NetworkDirectVersion> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<MSNdis_NetworkDirectVersion>();
            // For computerName "server1" the path becomes \\server1\Root\WMI; the default "."
            // selects the local machine.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var strQuery = @"select * from MSNdis_NetworkDirectVersion";
            if (!string.IsNullOrEmpty(filter))
            {
                strQuery += " where " + filter;
            }
            var query = new ObjectQuery(strQuery);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0); 

            // Every object from the result set becomes one wrapper; an empty result leaves the
            // list empty.
            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new root.wmi.MSNdis_NetworkDirectVersion(obj));
            }

            return result;
        }
        
      
    }
}
