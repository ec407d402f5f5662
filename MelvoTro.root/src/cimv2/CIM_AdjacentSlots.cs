/*
 * Wraps each WMI CIM_AdjacentSlots instance from root\cimv2 in an object whose typed properties
 * read and write the wrapped ManagementObject by property name. GetInstances connects to that
 * namespace on the given machine, runs a select over the class with an optional where clause, and
 * wraps every returned object.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class CIM_AdjacentSlots
    {
        public ManagementObject ManagementObject { get; set; }
		public float? DistanceBetweenSlots
		{
			get
			{
				// The as-cast yields null both when the property value is null and when the stored
				// value is boxed as a type other than float.
				return ManagementObject["DistanceBetweenSlots"] as float?;
			}
			set
			{
				ManagementObject["DistanceBetweenSlots"] = value;
			}
		}
		public bool? SharedSlots
		{
			get
			{
				return ManagementObject["SharedSlots"] as bool?;
			}
			set
			{
				ManagementObject["SharedSlots"] = value;
			}
		}
		public string SlotA
		{
			get
			{
				return ManagementObject["SlotA"] as string;
			}
			set
			{
				ManagementObject["SlotA"] = value;
			}
		}
		public string SlotB
		{
			get
			{
				return ManagementObject["SlotB"] as string;
			}
			set
			{
				ManagementObject["SlotB"] = value;
			}
		}
		public CIM_AdjacentSlots(ManagementObject obj) => ManagementObject = obj;
        public static IList<CIM_AdjacentSlots> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var Instances = new List<CIM_AdjacentSlots>();
  
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            
            string wmiQuery = "select * from CIM_AdjacentSlots";
            if (!string.IsNullOrEmpty(filter))
            {
                wmiQuery += " where " + filter;
            }
  
            var query = new ObjectQuery(wmiQuery);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
            // The timeout is built in minutes: the default 20 gives a 20-minute query timeout, not
            // 20 seconds.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            using (var objectCollection = searcher.Get())
            {

            foreach (ManagementObject obj in objectCollection)
            {
                Instances.Add(new CIM_AdjacentSlots(obj));
            }
            }
            }
            
            return Instances;
        }
    }
}
