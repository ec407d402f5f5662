/*
 * Wraps instances of the WMI class MSFC_NPIVLUNMappingInformation from Root\WMI. Three byte-sized
 * address fields, two byte arrays, an activity flag and an instance name are read and written
 * through the stored ManagementObject by property name. GetInstances provides populated wrappers:
 * it connects, runs select * with an optional condition and wraps every result in enumeration
 * order.
 */
namespace MelvoTro.root.wmi
    {
    using System.Collections.Generic;
    using System.Management;
    using System;

    public class MSFC_NPIVLUNMappingInformation
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        public bool? Active
        {
            get
            {
                return ManagementObject["Active"] as bool?;
            }
            set
            {
                ManagementObject["Active"] = value;
            }
        }
        public string InstanceName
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
        public byte? OSBus
        {
            get
            {
                // OSBus, OSLUN and OSTarget are cast to byte?, so a value boxed as any wider
                // integer type comes back as null rather than being narrowed.
                return ManagementObject["OSBus"] as byte?;
            }
            set
            {
                ManagementObject["OSBus"] = value;
            }
        }
        public byte? OSLUN
        {
            get
            {
                return ManagementObject["OSLUN"] as byte?;
            }
            set
            {
                ManagementObject["OSLUN"] = value;
            }
        }
        public byte? OSTarget
        {
            get
            {
                return ManagementObject["OSTarget"] as byte?;
            }
            set
            {
                ManagementObject["OSTarget"] = value;
            }
        }
        public byte?[] WWPNPhysicalPort
        {
            get
            {
                // Both port arrays go through ToNullableByteArray in the cimv2 namespace, because
                // an as cast from byte[] to byte?[] would give null.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["WWPNPhysicalPort"]);
            }
            set
            {
                // The setter hands the byte?[] to the indexer unchanged; nothing converts it back
                // to byte[].
                ManagementObject["WWPNPhysicalPort"] = value;
            }
        }
        public byte?[] WWPNVirtualPort
        {
            get
            {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["WWPNVirtualPort"]);
            }
            set
            {
                ManagementObject["WWPNVirtualPort"] = value;
            }
        }
        public MSFC_NPIVLUNMappingInformation(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<MSFC_NPIVLUNMappingInformation> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MSFC_NPIVLUNMappingInformation> result = new List<MSFC_NPIVLUNMappingInformation>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            string condition = "select * from MSFC_NPIVLUNMappingInformation";
            // The condition text is appended raw after where, so a filter of OSBus = 0 yields
            // select * from MSFC_NPIVLUNMappingInformation where OSBus = 0.
            if (!string.IsNullOrEmpty(filter))
                condition += " where " + filter;

            ObjectQuery q = new ObjectQuery(condition);
            var s = new ManagementObjectSearcher(scope, q);
            s.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject wmiObj in s.Get())
                result.Add(new MSFC_NPIVLUNMappingInformation(wmiObj));
            return result;
        }
    }
}
