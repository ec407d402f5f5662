/*
 * Exposes one MSFC_NPIVLUNMappingInformationEx object from root\WMI. It offers Active,
 * InstanceName, the byte-sized OSBus, OSLUN, OSTarget and PortNumber values, and the
 * WWPNPhysicalPort and WWPNVirtualPort byte arrays. The scalar properties use as casts on the
 * ManagementObject indexer, while the two arrays go through
 * CIM_VolatileStorage.ToNullableByteArray. GetInstances connects to root\WMI on a machine, runs a
 * select with an optional WQL condition and wraps each result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    /// <summary cref="MSFC_NPIVLUNMappingInformationEx">MSFC_NPIVLUNMappingInformationEx Class</summary>
    public class MSFC_NPIVLUNMappingInformationEx
    {
        /// <summary>
        /// The <see cref="ManagementObject"/> instance.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary cref="MSFC_NPIVLUNMappingInformationEx.Active">MSFC_NPIVLUNMappingInformationEx.Active Property</summary>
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
    
        /// <summary cref="MSFC_NPIVLUNMappingInformationEx.InstanceName">MSFC_NPIVLUNMappingInformationEx.InstanceName Property</summary>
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
    
        /// <summary cref="MSFC_NPIVLUNMappingInformationEx.OSBus">MSFC_NPIVLUNMappingInformationEx.OSBus Property</summary>
        public System.Byte? OSBus
        {
            get
            {
                // The Byte? cast succeeds only when the value is boxed as Byte; a value boxed as
                // any wider integer type makes OSBus null rather than converting it.
                return (ManagementObject["OSBus"] as System.Byte?);
            }
            set
            {
                ManagementObject["OSBus"] = value;
            }
        }
    
        /// <summary cref="MSFC_NPIVLUNMappingInformationEx.OSLUN">MSFC_NPIVLUNMappingInformationEx.OSLUN Property</summary>
        public System.Byte? OSLUN
        {
            get
            {
                return (ManagementObject["OSLUN"] as System.Byte?);
            }
            set
            {
                ManagementObject["OSLUN"] = value;
            }
        }
    
        /// <summary cref="MSFC_NPIVLUNMappingInformationEx.OSTarget">MSFC_NPIVLUNMappingInformationEx.OSTarget Property</summary>
        public System.Byte? OSTarget
        {
            get
            {
                return (ManagementObject["OSTarget"] as System.Byte?);
            }
            set
            {
                ManagementObject["OSTarget"] = value;
            }
        }
    
        /// <summary cref="MSFC_NPIVLUNMappingInformationEx.PortNumber">MSFC_NPIVLUNMappingInformationEx.PortNumber Property</summary>
        public System.Byte? PortNumber
        {
            get
            {
                // PortNumber follows the same Byte? rule, so 0 and null are distinct: 0 is a
                // reported value, and null means no usable value.
                return (ManagementObject["PortNumber"] as System.Byte?);
            }
            set
            {
                ManagementObject["PortNumber"] = value;
            }
        }
    
        /// <summary cref="MSFC_NPIVLUNMappingInformationEx.WWPNPhysicalPort">MSFC_NPIVLUNMappingInformationEx.WWPNPhysicalPort Property</summary>
        public System.Byte?[] WWPNPhysicalPort
        {
            get
            {
                // The raw indexer value is handed to CIM_VolatileStorage.ToNullableByteArray,
                // which supplies the Byte?[] returned here.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["WWPNPhysicalPort"]);
            }
            set
            {
                // Stores the Byte?[] as given; the getter's conversion is not reversed.
                ManagementObject["WWPNPhysicalPort"] = value;
            }
        }
    
        /// <summary cref="MSFC_NPIVLUNMappingInformationEx.WWPNVirtualPort">MSFC_NPIVLUNMappingInformationEx.WWPNVirtualPort Property</summary>
        public System.Byte?[] WWPNVirtualPort
        {
            get
            {
                // Uses the same conversion as WWPNPhysicalPort, applied to the virtual port's
                // array.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["WWPNVirtualPort"]);
            }
            set
            {
                ManagementObject["WWPNVirtualPort"] = value;
            }
        }
        
        /// <summary cref="MSFC_NPIVLUNMappingInformationEx.MSFC_NPIVLUNMappingInformationEx(ManagementObject)">MSFC_NPIVLUNMappingInformationEx Constructor</summary>
        public MSFC_NPIVLUNMappingInformationEx(ManagementObject obj)
        {
            // Keeps obj by reference with no null check.
            ManagementObject = obj;
        }
        
        /// <summary cref="MSFC_NPIVLUNMappingInformationEx.GetInstances()">MSFC_NPIVLUNMappingInformationEx.GetInstances() Method</summary>
        public static IList<MSFC_NPIVLUNMappingInformationEx> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Returned even if no instance matches.
            List<MSFC_NPIVLUNMappingInformationEx> collection = new List<MSFC_NPIVLUNMappingInformationEx>();
            
            // The default "." resolves to \\.\Root\WMI on the local machine.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect throws here if the host or namespace cannot be reached.
            scope.Connect();
            
            string queryStr = "select * from MSFC_NPIVLUNMappingInformationEx";
            // A null or empty filter skips where; other text is appended unchanged, so PortNumber
            // = 1 gives select * from MSFC_NPIVLUNMappingInformationEx where PortNumber = 1.
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += " where " + filter;
            }
            
            ObjectQuery query = new ObjectQuery(queryStr);
            
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout counts minutes here: 20 gives a TimeSpan of 00:20:00 for the search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); 
            foreach (ManagementObject item in searcher.Get())
            {
                collection.Add(new MSFC_NPIVLUNMappingInformationEx(item));
            }
            
            return collection;
        }
    }
}
