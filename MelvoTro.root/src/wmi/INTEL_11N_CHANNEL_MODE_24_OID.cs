/*
 * Reads instances of the WMI class INTEL_11N_CHANNEL_MODE_24_OID from the Root\WMI namespace and
 * exposes three of their properties as typed C# properties. GetInstances connects to a machine,
 * runs a WQL select with an optional condition and wraps each returned ManagementObject. Every
 * property then reads or writes that wrapped object by property name.
 */
namespace MelvoTro.root.wmi
    {
    using System.Collections.Generic;
    using System.Management;
    using System;

    public class INTEL_11N_CHANNEL_MODE_24_OID
    {
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        public bool? Active
        {
            get
            {
                // The as cast gives null both when WMI reports no value and when the boxed value
                // is not exactly a bool, so null does not prove the property is absent.
                return ManagementObject["Active"] as bool?;
            }
            set
            {
                // Only the in-memory ManagementObject changes; nothing in this class calls Put, so
                // the value does not reach WMI unless a caller commits it.
                ManagementObject["Active"] = value;
            }
        }
        public uint? IEEE11nChannelMode24
        {
            get
            {
                return ManagementObject["IEEE11nChannelMode24"] as uint?;
            }
            set
            {
                ManagementObject["IEEE11nChannelMode24"] = value;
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
        public INTEL_11N_CHANNEL_MODE_24_OID(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        public static IList<INTEL_11N_CHANNEL_MODE_24_OID> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<INTEL_11N_CHANNEL_MODE_24_OID> result = new List<INTEL_11N_CHANNEL_MODE_24_OID>();
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            scope.Connect();

            string condition = "select * from INTEL_11N_CHANNEL_MODE_24_OID";
            if (!string.IsNullOrEmpty(filter))
                condition += " where " + filter;

            ObjectQuery q = new ObjectQuery(condition);
            var s = new ManagementObjectSearcher(scope, q);
            s.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (ManagementObject wmiObj in s.Get())
                result.Add(new INTEL_11N_CHANNEL_MODE_24_OID(wmiObj));
            return result;
        }
    }
}
