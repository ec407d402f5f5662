using System;
using System.Collections.Generic;
using System.Management;
using System.Linq;

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// BatteryStatus class
	/// Path: \\ROOT\WMI:BatteryStatus
	/// Description: Destination for current battery status information for a battery.
	/// </summary>
	public class BatteryStatus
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
        /// Propert ChargeRate.
        /// </summary>
        public int? ChargeRate {
            get { return ManagementObject["ChargeRate"] as int?; }
            set { ManagementObject["ChargeRate"] = value; }
        }

        /// <summary>
        /// The battery is charging.
        /// </summary>
        public bool? Charging {
            get { return ManagementObject["Charging"] as bool?; }
            set { ManagementObject["Charging"] = value; }
        }

        /// <summary>
        /// The battery is in a critically low battery state.
        /// </summary>
        public bool? Critical {
            get { return ManagementObject["Critical"] as bool?; }
            set { ManagementObject["Critical"] = value; }
        }

        /// <summary>
        /// Brief description of the object.
        /// </summary>
        public string Description {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        /// <summary>
        /// Propert DischargeRate.
        /// </summary>
        public int? DischargeRate {
            get { return ManagementObject["DischargeRate"] as int?; }
            set { ManagementObject["DischargeRate"] = value; }
        }

        /// <summary>
        /// The battery is discharging.
        /// </summary>
        public bool? Discharging {
            get { return ManagementObject["Discharging"] as bool?; }
            set { ManagementObject["Discharging"] = value; }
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
        /// Propert PowerOnline.
        /// </summary>
        public bool? PowerOnline {
            get { return ManagementObject["PowerOnline"] as bool?; }
            set { ManagementObject["PowerOnline"] = value; }
        }

        /// <summary>
        /// Total energy remaining in a battery in mWh.
        /// </summary>
        public uint? RemainingCapacity {
            get { return ManagementObject["RemainingCapacity"] as uint?; }
            set { ManagementObject["RemainingCapacity"] = value; }
        }

        /// <summary>
        /// Propert Tag.
        /// </summary>
        public uint? Tag {
            get { return ManagementObject["Tag"] as uint?; }
            set { ManagementObject["Tag"] = value; }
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

        /// <summary>
        /// Battery voltage in mV.
        /// </summary>
        public uint? Voltage {
            get { return ManagementObject["Voltage"] as uint?; }
            set { ManagementObject["Voltage"] = value; }
        }

		public BatteryStatus(ManagementObject obj)
		{
			ManagementObject = obj;
		}
                   /// <summary>
		/// Returns all instances of the BatteryStatus wmi class.
		/// </summary>
		/// <param name="computerName">The remote computer name, use "." if local</param>
		/// <param name="filter">Add filter without the WHERE keyword.  (example - Name="Value")</param>
		/// <param name="connectTimeout">Query timeout in minutes default 20 minutes.</param>
		/// <returns>An IList of BatteryStatus objects of all instances that meet the filter criteria.</returns>		
		public static IList<BatteryStatus> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<BatteryStatus> instances = new List<BatteryStatus>();
			
			ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\" + @"Root\WMI" );
			managementScope.Connect();
			string queryString = @"select * from BatteryStatus";
			if (!string.IsNullOrEmpty(filter))
			{
				queryString = queryString + " where " + filter;
			}
				
			ObjectQuery query = new ObjectQuery(queryString);
			ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(managementScope,query);
			objectSearcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

			foreach (ManagementObject wmi in objectSearcher.Get())
			{
				instances.Add(new BatteryStatus(wmi));
			}
			return instances;
		}
	}
}
