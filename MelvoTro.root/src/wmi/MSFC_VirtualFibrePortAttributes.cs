/*
 * Wraps instances of the MSFC_VirtualFibrePortAttributes WMI class from root\WMI and gives typed
 * access to its WWN arrays, FC id, status, tag and virtual name. Scalar values use an 'as' cast,
 * while array values pass through conversion helpers on the cimv2 CIM_VolatileStorage class.
 * GetInstances queries the class on the chosen machine and wraps each result.
 */
using System;
using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.wmi
{
    public class MSFC_VirtualFibrePortAttributes
    {
        public ManagementObject ManagementObject { get; set; }
        public byte?[] FabricWWN
        {
            get
            {
                // Array properties use the shared helper instead of an 'as' cast, so the getter
                // returns whatever that helper produces for the raw value.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["FabricWWN"]);
            }
            
            set
            {
                // The setter stores the byte?[] as given, so writing and reading take different
                // paths: no helper is involved on assignment.
                ManagementObject["FabricWWN"] = value;
            }
        }
        
        public uint? FCId
        {
            get
            {
                return ManagementObject["FCId"] as uint?;
            }
            
            set
            {
                ManagementObject["FCId"] = value;
            }
        }
        
        public uint? Status
        {
            get
            {
                return ManagementObject["Status"] as uint?;
            }
            
            set
            {
                ManagementObject["Status"] = value;
            }
        }
        
        public byte?[] Tag
        {
            get
            {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["Tag"]);
            }
            
            set
            {
                ManagementObject["Tag"] = value;
            }
        }
        
        public uint?[] VirtualName
        {
            get
            {
                // VirtualName goes through the uint array helper rather than the byte helper used
                // by the WWN and tag properties.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["VirtualName"]);
            }
            
            set
            {
                ManagementObject["VirtualName"] = value;
            }
        }
        
        public byte?[] WWNN
        {
            get
            {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["WWNN"]);
            }
            
            set
            {
                ManagementObject["WWNN"] = value;
            }
        }
        
        public byte?[] WWPN
        {
            get
            {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["WWPN"]);
            }
            
            set
            {
                ManagementObject["WWPN"] = value;
            }
        }
        
        public MSFC_VirtualFibrePortAttributes(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the subclass instances of the MSFC_VirtualFibrePortAttributes WMI class.
        public static IList<MSFC_VirtualFibrePortAttributes> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            IList<MSFC_VirtualFibrePortAttributes> sublassInstances = new List<MSFC_VirtualFibrePortAttributes>();
            
            // The namespace path is built from computerName; "." targets the local machine.
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            // A non-empty filter becomes the where clause verbatim; null or empty returns every
            // instance.
            ObjectQuery q = new ObjectQuery("select * from MSFC_VirtualFibrePortAttributes" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
            // connectTimeout is used as the minutes argument, so 20 means a 20-minute timeout.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            
            foreach (ManagementObject wmiObj in searcher.Get())
            {
                sublassInstances.Add(new MSFC_VirtualFibrePortAttributes(wmiObj));
            }
            
            return sublassInstances;
        }
    }
}
