using System;
using System.Collections.Generic;
using System.Management;
using System.Linq;

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// BatteryTemperature class
	/// Path: \\ROOT\WMI:BatteryTemperature
	/// Description: Indicates the temperature of the specific battery at the time the class is written.
	/// </summary>
	public class BatteryTemperature
	{
		public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Propert Active.
        /// </summary>
        public bool? Active {
            get { return ManagementObject["Active"] as bool?; }
            set { ManagementObject["Active"] = value; }
        }

        /// <summary>
        /// Propert Caption.
        /// </summary>
        public string Caption {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

        /// <summary>
        /// Brief description of the object.
        /// </summary>
        public string Description {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        /// <summary>
        /// Propert Frequency_Object.
        /// </summary>
        public ulong? Frequency_Object {
            get { return ManagementObject["Frequency_Object"] as ulong?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }

        /// <summary>
        /// Propert Frequency_PerfTime.
        /// </summary>
        public ulong? Frequency_PerfTime {
            get { return ManagementObject["Frequency_PerfTime"] as ulong?; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }

        /// <summary>
        /// Propert Frequency_Sys100NS.
        /// </summary>
        public ulong? Frequency_Sys100NS {
            get { return ManagementObject["Frequency_Sys100NS"] as ulong?; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }

        /// <summary>
        /// Object Manager-generated name used to uniquely identify an instance of a performance object.
        /// </summary>
        public string InstanceName {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }

        /// <summary>
        /// Propert Name.
        /// </summary>
        public string Name {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        /// <summary>
        /// Propert Tag.
        /// </summary>
        public uint? Tag {
            get { return ManagementObject["Tag"] as uint?; }
            set { ManagementObject["Tag"] = value; }
        }

        /// <summary>
        /// Battery temperature in tenths of a degree Kelvin.
        /// </summary>
        public uint? Temperature {
            get { return ManagementObject["Temperature"] as uint?; }
            set { ManagementObject["Temperature"] = value; }
        }

        /// <summary>
        /// Propert Timestamp_Object.
        /// </summary>
        public ulong? Timestamp_Object {
            get { return ManagementObject["Timestamp_Object"] as ulong?; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }

        /// <summary>
        /// Propert Timestamp_PerfTime.
        /// </summary>
        public ulong? Timestamp_PerfTime {
            get { return ManagementObject["Timestamp_PerfTime"] as ulong?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }

        /// <summary>
        /// Propert Timestamp_Sys100NS.
        /// </summary>
        public ulong? Timestamp_Sys100NS {
            get { return ManagementObject["Timestamp_Sys100NS"] as ulong?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }

		public BatteryTemperature(ManagementObject obj)
		{
			ManagementObject = obj;
		}
                   /// <summary>
		/// Returns all instances of the BatteryTemperature wmi class.
		/// </summary>
		/// <param name="computerName">The remote computer name, use "." if local</param>
		/// <param name="filter">Add filter without the WHERE keyword.  (example - Name="Value")</param>
		/// <param name="connectTimeout">Query timeout in minutes default 20 minutes.</param>
		/// <returns>An IList of BatteryTemperature objects of all instances that meet the filter criteria.</returns>		
		public static IList<BatteryTemperature> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<BatteryTemperature> instances = new List<BatteryTemperature>();
			
			ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\" + @"Root\WMI" );
			managementScope.Connect();
			string queryString = @"select * from BatteryTemperature";
			if (!string.IsNullOrEmpty(filter))
			{
				queryString = queryString + " where " + filter;
			}
				
			ObjectQuery query = new ObjectQuery(queryString);
			ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(managementScope,query);
			objectSearcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

			foreach (ManagementObject wmi in objectSearcher.Get())
			{
				instances.Add(new BatteryTemperature(wmi));
			}
			return instances;
		}
	}
}
