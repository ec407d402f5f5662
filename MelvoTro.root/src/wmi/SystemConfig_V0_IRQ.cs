/*
 * Wraps SystemConfig_V0_IRQ instances from Root\WMI, exposing DeviceDescription,
 * DeviceDescriptionLen, Flags, IRQAffinity and IRQNum. GetInstances connects to a machine, queries
 * the class with an optional WQL condition and wraps each result. The properties read and write
 * values on the wrapped object.
 */
namespace MelvoTro.root.wmi
{
	using System;
	using System.Management;
	using System.Collections.Generic;
	
    public class SystemConfig_V0_IRQ
	{
        public System.Management.ManagementObject ManagementObject { get; set; }
        public string DeviceDescription
		{
            // The as cast returns null when the description is absent or is not a string.
            get { return ManagementObject["DeviceDescription"] as string; }
            set { ManagementObject["DeviceDescription"] = value; }
        }
        /// <summary>
        /// DeviceDescriptionLen is a separate stored value, and nothing here keeps it in step with
        /// DeviceDescription. Setting one leaves the other unchanged.
        /// </summary>
        public uint? DeviceDescriptionLen
		{
            get { return ManagementObject["DeviceDescriptionLen"] as uint?; }
            set { ManagementObject["DeviceDescriptionLen"] = value; }
            
        }
        public uint? Flags
		{
            get { return ManagementObject["Flags"] as uint?; }
            set { ManagementObject["Flags"] = value; }
            
        }
        /// <summary>
        /// IRQAffinity is read as ulong, so a value boxed as uint reads as null.
        /// </summary>
        public ulong? IRQAffinity
		{
            get { return ManagementObject["IRQAffinity"] as ulong?; }
            set { ManagementObject["IRQAffinity"] = value; }
            
        }
        public uint? IRQNum
		{
            get { return ManagementObject["IRQNum"] as uint?; }
            set { ManagementObject["IRQNum"] = value; }
            
        }
        public SystemConfig_V0_IRQ(System.Management.ManagementObject obj) { ManagementObject = obj; }
		
        public static System.Collections.Generic.IList<SystemConfig_V0_IRQ> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
            var collection = new System.Collections.Generic.List<SystemConfig_V0_IRQ>();
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");

            scope.Connect();
            var queryStr = "select * from SystemConfig_V0_IRQ";
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += " where " + filter;
            }

            var query = new System.Management.ObjectQuery(queryStr);

            var searcher = new System.Management.ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            foreach (System.Management.ManagementObject result in searcher.Get())
            {
                // The list keeps the order in which the searcher yields results.
                collection.Add(new SystemConfig_V0_IRQ(result));
            }
            return collection;
        }
    }
}
