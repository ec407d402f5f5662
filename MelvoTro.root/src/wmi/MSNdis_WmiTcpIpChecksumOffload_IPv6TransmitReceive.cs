/*
 * Exposes MSNdis_WmiTcpIpChecksumOffload_IPv6TransmitReceive objects from Root\WMI as typed
 * wrappers with five uint fields. GetInstances connects to the chosen machine, queries the class
 * and wraps each result. Here the searcher and its result collection sit in using blocks, so both
 * are disposed once the wrappers are built. The properties read and write named fields of the held
 * ManagementObject.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class MSNdis_WmiTcpIpChecksumOffload_IPv6TransmitReceive
    {
        //Property to hold the wrapped ManagementObject
        public ManagementObject ManagementObject { get; set; }


        // Property exposed from MSNdis_WmiTcpIpChecksumOffload_IPv6TransmitReceive
    
        public	System.Nullable<uint> Encapsulation
        {
            get
            {
                // Each of the five fields is cast on its own, so any one of them can be null,
                // absent or mistyped, while the others hold values.
                return ManagementObject["Encapsulation"] as System.Nullable<uint>;
                
            }
            set
            {
               // Setters change only the local copy held in ManagementObject; committing to WMI
               // needs Put.
               ManagementObject["Encapsulation"] = value;
            }
        }
        
	        // Property exposed from MSNdis_WmiTcpIpChecksumOffload_IPv6TransmitReceive
    
        public	System.Nullable<uint> IpExtensionHeadersSupported
        {
            get
            {
                return ManagementObject["IpExtensionHeadersSupported"] as System.Nullable<uint>;
                
            }
            set
            {
               ManagementObject["IpExtensionHeadersSupported"] = value;
            }
        }
        
	        // Property exposed from MSNdis_WmiTcpIpChecksumOffload_IPv6TransmitReceive
    
        public	System.Nullable<uint> TcpChecksum
        {
            get
            {
                return ManagementObject["TcpChecksum"] as System.Nullable<uint>;
                
            }
            set
            {
               ManagementObject["TcpChecksum"] = value;
            }
        }
        
	        // Property exposed from MSNdis_WmiTcpIpChecksumOffload_IPv6TransmitReceive
    
        public	System.Nullable<uint> TcpOptionsSupported
        {
            get
            {
                return ManagementObject["TcpOptionsSupported"] as System.Nullable<uint>;
                
            }
            set
            {
               ManagementObject["TcpOptionsSupported"] = value;
            }
        }
        
	        // Property exposed from MSNdis_WmiTcpIpChecksumOffload_IPv6TransmitReceive
    
        public	System.Nullable<uint> UdpChecksum
        {
            get
            {
                return ManagementObject["UdpChecksum"] as System.Nullable<uint>;
                
            }
            set
            {
               ManagementObject["UdpChecksum"] = value;
            }
        }
        
	      
        public MSNdis_WmiTcpIpChecksumOffload_IPv6TransmitReceive(ManagementObject obj) { ManagementObject = obj; }
        
        /// <summary>
        /// Returns a collection of MSNdis_WmiTcpIpChecksumOffload_IPv6TransmitReceive
        /// </summary>
        public static IList<MSNdis_WmiTcpIpChecksumOffload_IPv6TransmitReceive> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var result = new List<MSNdis_WmiTcpIpChecksumOffload_IPv6TransmitReceive>();
            var scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect throws if the host or namespace cannot be reached, so no searcher is created
            // in that case.
            scope.Connect();
            var strQuery = @"select * from MSNdis_WmiTcpIpChecksumOffload_IPv6TransmitReceive";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is added after where exactly as given and must be WQL; an invalid
                // condition fails when Get runs.
                strQuery += " where " + filter;
            }
            var query = new ObjectQuery(strQuery);
            // The using blocks dispose the searcher and the result collection when the loop ends,
            // including when enumeration throws; wrappers already added keep their
            // ManagementObject references.
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // The default 20 means the query may take up to 20 minutes, since the middle
                // TimeSpan argument counts minutes.
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0); 

                using (var collection = searcher.Get())
                {
                    foreach (ManagementObject obj in collection)
                    {
                        result.Add(new root.wmi.MSNdis_WmiTcpIpChecksumOffload_IPv6TransmitReceive(obj));
                    }
                }
            }

            // The list is returned after both objects are disposed; it is empty, not null, when
            // nothing matched.
            return result;
        }
        
      
    }
}
