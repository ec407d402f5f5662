/*
 * Exposes the MSFC_PortEvent WMI class from Root\WMI as a typed wrapper. Event type, fabric port
 * id, port WWN and the common instance fields are read from and written to the held
 * ManagementObject by name. GetInstances returns every matching instance of the class on a chosen
 * machine, each wrapped separately.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class MSFC_PortEvent
    {
        public ManagementObject ManagementObject { get; set; }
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
        public uint? EventType
        {
            get
            {
                // as uint? gives null both for a missing value and for a value boxed as a
                // different integer type. A null here does not tell which case occurred.
                return ManagementObject["EventType"] as uint?;
            }
            set
            {
                ManagementObject["EventType"] = value;
            }
        }
        public uint? FabricPortId
        {
            get
            {
                return ManagementObject["FabricPortId"] as uint?;
            }
            set
            {
                ManagementObject["FabricPortId"] = value;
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
        public byte?[] PortWWN
        {
            get
            {
                // Reading converts the raw value through CIM_VolatileStorage.ToNullableByteArray,
                // the same helper the security descriptor uses. Writing stores the byte?[] array
                // itself.
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["PortWWN"]);
            }
            set
            {
                // Only the in-memory copy changes; the setter does not commit anything to WMI.
                ManagementObject["PortWWN"] = value;
            }
        }
        public byte?[] SECURITY_DESCRIPTOR
        {
            get
            {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]);
            }
            set
            {
                ManagementObject["SECURITY_DESCRIPTOR"] = value;
            }
        }
        public ulong? TIME_CREATED
        {
            get
            {
                return ManagementObject["TIME_CREATED"] as ulong?;
            }
            set
            {
                ManagementObject["TIME_CREATED"] = value;
            }
        }
        public MSFC_PortEvent(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        
        public static IList<MSFC_PortEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<MSFC_PortEvent>();

            var managementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect runs before the search and throws when the machine or namespace cannot be
            // reached, so no partial list is returned.
            managementScope.Connect();
            string queryStr = "select * from MSFC_PortEvent";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter text is joined without escaping, so "EventType = 1" gives "select *
                // from MSFC_PortEvent where EventType = 1".
                queryStr += " where " + filter;
            }
            var query = new ObjectQuery(queryStr);
            var searcher = new ManagementObjectSearcher(managementScope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject o in searcher.Get())
            {
                results.Add(new MSFC_PortEvent(o));
            }

            return results;
        }

    }
}
