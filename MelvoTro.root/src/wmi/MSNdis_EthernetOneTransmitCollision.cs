/*
 * Exposes MSNdis_EthernetOneTransmitCollision objects from Root\WMI as typed wrappers.
 * GetInstances queries the class on a chosen machine and hands each returned ManagementObject to
 * the constructor. Active, InstanceName and the counter field are then read from and written to
 * that single held object by name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class MSNdis_EthernetOneTransmitCollision
    {
        //Property to hold the wrapped ManagementObject
        public ManagementObject ManagementObject { get; set; }


        // Property exposed from MSNdis_EthernetOneTransmitCollision
    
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
        
	        // Property exposed from MSNdis_EthernetOneTransmitCollision
    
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
        
	        // Property exposed from MSNdis_EthernetOneTransmitCollision
    
        public	System.Nullable<uint> NdisEthernetOneTransmitCollision
        {
            get
            {
                // WMI must supply the counter boxed as a uint; any other boxed type, or no value,
                // makes the cast return null.
                return ManagementObject["NdisEthernetOneTransmitCollision"] as System.Nullable<uint>;
                
            }
            set
            {
               ManagementObject["NdisEthernetOneTransmitCollision"] = value;
            }
        }
        
	      
        public MSNdis_EthernetOneTransmitCollision(ManagementObject obj) { ManagementObject = obj; }
        
        /// <summary>
        /// Returns a collection of MSNdis_EthernetOneTransmitCollision
        /// </summary>
        public static IList<MSNdis_EthernetOneTransmitCollision> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<MSNdis_EthernetOneTransmitCollision>();
            // With the default computerName "." the path is \\.\Root\WMI, the local machine; any
            // other value names a remote host in the same position.
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();
            var strQuery = @"select * from MSNdis_EthernetOneTransmitCollision";
            if (!string.IsNullOrEmpty(filter))
            {
                strQuery += " where " + filter;
            }
            var query = new ObjectQuery(strQuery);
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0); 

            // searcher.Get runs the query, and each ManagementObject it yields becomes one
            // wrapper, added in the order the collection enumerates them.
            foreach (ManagementObject obj in searcher.Get())
            {
                result.Add(new root.wmi.MSNdis_EthernetOneTransmitCollision(obj));
            }

            return result;
        }
        
      
    }
}
