/*
 * Exposes one MSFC_FCAdapterHBAAttributes object from root\WMI as nullable typed values. These are
 * string descriptors such as DriverName, Model and SerialNumber, the numbers HBAStatus,
 * NumberOfPorts, UniqueAdapterId and VendorSpecificID, the Active flag and the NodeWWN byte array.
 * Reads and writes go straight through the ManagementObject indexer by property name. NodeWWN is
 * the one value converted through CIM_VolatileStorage.ToNullableByteArray from the cimv2 wrappers.
 * GetInstances connects to a machine's root\WMI namespace, runs a select over this class with an
 * optional WQL condition, and returns one wrapper per result in a new list.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    /// <summary cref="MSFC_FCAdapterHBAAttributes">MSFC_FCAdapterHBAAttributes Class</summary>
    public class MSFC_FCAdapterHBAAttributes
    {
        /// <summary>
        /// The <see cref="ManagementObject"/> instance.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary cref="MSFC_FCAdapterHBAAttributes.Active">MSFC_FCAdapterHBAAttributes.Active Property</summary>
        public System.Boolean? Active
        {
            get
            {
                // A missing value and a value boxed as a type other than Boolean both surface as
                // null.
                return (ManagementObject["Active"] as System.Boolean?);
            }
            set
            {
                ManagementObject["Active"] = value;
            }
        }
    
        /// <summary cref="MSFC_FCAdapterHBAAttributes.DriverName">MSFC_FCAdapterHBAAttributes.DriverName Property</summary>
        public System.String DriverName
        {
            get
            {
                // String descriptors use the reference as cast, returning null when WMI holds no
                // value or holds a non-string; an empty string is returned as is.
                return (ManagementObject["DriverName"] as System.String);
            }
            set
            {
                // Writing a string property only changes this in-memory object; nothing here calls
                // Put to send it to the provider.
                ManagementObject["DriverName"] = value;
            }
        }
    
        /// <summary cref="MSFC_FCAdapterHBAAttributes.DriverVersion">MSFC_FCAdapterHBAAttributes.DriverVersion Property</summary>
        public System.String DriverVersion
        {
            get
            {
                return (ManagementObject["DriverVersion"] as System.String);
            }
            set
            {
                ManagementObject["DriverVersion"] = value;
            }
        }
    
        /// <summary cref="MSFC_FCAdapterHBAAttributes.FirmwareVersion">MSFC_FCAdapterHBAAttributes.FirmwareVersion Property</summary>
        public System.String FirmwareVersion
        {
            get
            {
                return (ManagementObject["FirmwareVersion"] as System.String);
            }
            set
            {
                ManagementObject["FirmwareVersion"] = value;
            }
        }
    
        /// <summary cref="MSFC_FCAdapterHBAAttributes.HardwareVersion">MSFC_FCAdapterHBAAttributes.HardwareVersion Property</summary>
        public System.String HardwareVersion
        {
            get
            {
                return (ManagementObject["HardwareVersion"] as System.String);
            }
            set
            {
                ManagementObject["HardwareVersion"] = value;
            }
        }
    
        /// <summary cref="MSFC_FCAdapterHBAAttributes.HBAStatus">MSFC_FCAdapterHBAAttributes.HBAStatus Property</summary>
        public System.UInt32? HBAStatus
        {
            get
            {
                // HBAStatus is handed over as the raw UInt32 without any interpretation; callers
                // decide what each code means.
                return (ManagementObject["HBAStatus"] as System.UInt32?);
            }
            set
            {
                ManagementObject["HBAStatus"] = value;
            }
        }
    
        /// <summary cref="MSFC_FCAdapterHBAAttributes.InstanceName">MSFC_FCAdapterHBAAttributes.InstanceName Property</summary>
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
    
        /// <summary cref="MSFC_FCAdapterHBAAttributes.Manufacturer">MSFC_FCAdapterHBAAttributes.Manufacturer Property</summary>
        public System.String Manufacturer
        {
            get
            {
                return (ManagementObject["Manufacturer"] as System.String);
            }
            set
            {
                ManagementObject["Manufacturer"] = value;
            }
        }
    
        /// <summary cref="MSFC_FCAdapterHBAAttributes.MfgDomain">MSFC_FCAdapterHBAAttributes.MfgDomain Property</summary>
        public System.String MfgDomain
        {
            get
            {
                return (ManagementObject["MfgDomain"] as System.String);
            }
            set
            {
                ManagementObject["MfgDomain"] = value;
            }
        }
    
        /// <summary cref="MSFC_FCAdapterHBAAttributes.Model">MSFC_FCAdapterHBAAttributes.Model Property</summary>
        public System.String Model
        {
            get
            {
                return (ManagementObject["Model"] as System.String);
            }
            set
            {
                ManagementObject["Model"] = value;
            }
        }
    
        /// <summary cref="MSFC_FCAdapterHBAAttributes.ModelDescription">MSFC_FCAdapterHBAAttributes.ModelDescription Property</summary>
        public System.String ModelDescription
        {
            get
            {
                return (ManagementObject["ModelDescription"] as System.String);
            }
            set
            {
                ManagementObject["ModelDescription"] = value;
            }
        }
    
        /// <summary cref="MSFC_FCAdapterHBAAttributes.NodeSymbolicName">MSFC_FCAdapterHBAAttributes.NodeSymbolicName Property</summary>
        public System.String NodeSymbolicName
        {
            get
            {
                return (ManagementObject["NodeSymbolicName"] as System.String);
            }
            set
            {
                ManagementObject["NodeSymbolicName"] = value;
            }
        }
    
        /// <summary cref="MSFC_FCAdapterHBAAttributes.NodeWWN">MSFC_FCAdapterHBAAttributes.NodeWWN Property</summary>
        public System.Byte?[] NodeWWN
        {
            get
            {
                // NodeWWN is the only property here not read with an as cast: the raw indexer
                // value goes to CIM_VolatileStorage.ToNullableByteArray, shared with the cimv2
                // wrappers, which supplies the Byte?[] seen by callers.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["NodeWWN"]);
            }
            set
            {
                // The setter stores the Byte?[] exactly as given, without the conversion the
                // getter applies.
                ManagementObject["NodeWWN"] = value;
            }
        }
    
        /// <summary cref="MSFC_FCAdapterHBAAttributes.NumberOfPorts">MSFC_FCAdapterHBAAttributes.NumberOfPorts Property</summary>
        public System.UInt32? NumberOfPorts
        {
            get
            {
                // NumberOfPorts is null when the value is absent or not boxed as UInt32; a
                // reported count of 0 stays 0.
                return (ManagementObject["NumberOfPorts"] as System.UInt32?);
            }
            set
            {
                ManagementObject["NumberOfPorts"] = value;
            }
        }
    
        /// <summary cref="MSFC_FCAdapterHBAAttributes.OptionROMVersion">MSFC_FCAdapterHBAAttributes.OptionROMVersion Property</summary>
        public System.String OptionROMVersion
        {
            get
            {
                return (ManagementObject["OptionROMVersion"] as System.String);
            }
            set
            {
                ManagementObject["OptionROMVersion"] = value;
            }
        }
    
        /// <summary cref="MSFC_FCAdapterHBAAttributes.SerialNumber">MSFC_FCAdapterHBAAttributes.SerialNumber Property</summary>
        public System.String SerialNumber
        {
            get
            {
                return (ManagementObject["SerialNumber"] as System.String);
            }
            set
            {
                ManagementObject["SerialNumber"] = value;
            }
        }
    
        /// <summary cref="MSFC_FCAdapterHBAAttributes.UniqueAdapterId">MSFC_FCAdapterHBAAttributes.UniqueAdapterId Property</summary>
        public System.UInt64? UniqueAdapterId
        {
            get
            {
                // UniqueAdapterId needs the value boxed as UInt64; a UInt32 or Int64 box makes the
                // as cast return null rather than widening the number.
                return (ManagementObject["UniqueAdapterId"] as System.UInt64?);
            }
            set
            {
                ManagementObject["UniqueAdapterId"] = value;
            }
        }
    
        /// <summary cref="MSFC_FCAdapterHBAAttributes.VendorSpecificID">MSFC_FCAdapterHBAAttributes.VendorSpecificID Property</summary>
        public System.UInt32? VendorSpecificID
        {
            get
            {
                return (ManagementObject["VendorSpecificID"] as System.UInt32?);
            }
            set
            {
                ManagementObject["VendorSpecificID"] = value;
            }
        }
        
        /// <summary cref="MSFC_FCAdapterHBAAttributes.MSFC_FCAdapterHBAAttributes(ManagementObject)">MSFC_FCAdapterHBAAttributes Constructor</summary>
        public MSFC_FCAdapterHBAAttributes(ManagementObject obj)
        {
            // Keeps the given object by reference, so the wrapper and any other holder of obj
            // share one instance and writes through either are visible to both.
            ManagementObject = obj;
        }
        
        /// <summary cref="MSFC_FCAdapterHBAAttributes.GetInstances()">MSFC_FCAdapterHBAAttributes.GetInstances() Method</summary>
        public static IList<MSFC_FCAdapterHBAAttributes> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Returned as the result even if nothing matches, so callers get an empty list, not
            // null.
            List<MSFC_FCAdapterHBAAttributes> collection = new List<MSFC_FCAdapterHBAAttributes>();
            
            // With the default "." the path is \\.\Root\WMI, the local machine; any other
            // computerName, such as HOSTA, yields \\HOSTA\Root\WMI.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect is called explicitly, so a connection failure throws here, before the query
            // is built or run.
            scope.Connect();
            
            string queryStr = "select * from MSFC_FCAdapterHBAAttributes";
            // Null and "" both skip the where clause; any other text is appended verbatim and must
            // already be valid WQL, so Active = TRUE gives select * from
            // MSFC_FCAdapterHBAAttributes where Active = TRUE.
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += " where " + filter;
            }
            
            ObjectQuery query = new ObjectQuery(queryStr);
            
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout fills the minutes argument of TimeSpan(hours, minutes, seconds), so
            // 20 means twenty minutes for the search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); 
            // Get executes the query, and each enumerated ManagementObject is wrapped once, so the
            // list has one entry per matching instance.
            foreach (ManagementObject item in searcher.Get())
            {
                collection.Add(new MSFC_FCAdapterHBAAttributes(item));
            }
            
            return collection;
        }
    }
}
