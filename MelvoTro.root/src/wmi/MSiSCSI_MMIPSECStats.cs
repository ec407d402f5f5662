using System;
using System.Collections.Generic;
using System.Management;
using System.Linq;

namespace MelvoTro.root.wmi
{
	/// <summary>
	/// MSiSCSI_MMIPSECStats class
	/// Path: \\ROOT\WMI:MSiSCSI_MMIPSECStats
	/// Description: Includes MSiSCSI_MainMode IPsec Performance Counters.
	/// </summary>
	public class MSiSCSI_MMIPSECStats
	{
		public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Property AcquireFailures.
        /// </summary>
        public ulong? AcquireFailures {
            get { return ManagementObject["AcquireFailures"] as ulong?; }
            set { ManagementObject["AcquireFailures"] = value; }
        }

        /// <summary>
        /// Property AcquireHeapSize.
        /// </summary>
        public ulong? AcquireHeapSize {
            get { return ManagementObject["AcquireHeapSize"] as ulong?; }
            set { ManagementObject["AcquireHeapSize"] = value; }
        }

        /// <summary>
        /// Property Active.
        /// </summary>
        public bool? Active {
            get { return ManagementObject["Active"] as bool?; }
            set { ManagementObject["Active"] = value; }
        }

        /// <summary>
        /// Property ActiveAcquire.
        /// </summary>
        public ulong? ActiveAcquire {
            get { return ManagementObject["ActiveAcquire"] as ulong?; }
            set { ManagementObject["ActiveAcquire"] = value; }
        }

        /// <summary>
        /// Property ActiveReceive.
        /// </summary>
        public ulong? ActiveReceive {
            get { return ManagementObject["ActiveReceive"] as ulong?; }
            set { ManagementObject["ActiveReceive"] = value; }
        }

        /// <summary>
        /// Property AuthenticationFailures.
        /// </summary>
        public ulong? AuthenticationFailures {
            get { return ManagementObject["AuthenticationFailures"] as ulong?; }
            set { ManagementObject["AuthenticationFailures"] = value; }
        }

        /// <summary>
        /// Property Caption.
        /// </summary>
        public string Caption {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

        /// <summary>
        /// Property ConnectionListSize.
        /// </summary>
        public ulong? ConnectionListSize {
            get { return ManagementObject["ConnectionListSize"] as ulong?; }
            set { ManagementObject["ConnectionListSize"] = value; }
        }

        /// <summary>
        /// Brief description of the object.
        /// </summary>
        public string Description {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        /// <summary>
        /// Property Frequency_Object.
        /// </summary>
        public ulong? Frequency_Object {
            get { return ManagementObject["Frequency_Object"] as ulong?; }
            set { ManagementObject["Frequency_Object"] = value; }
        }

        /// <summary>
        /// Property Frequency_PerfTime.
        /// </summary>
        public ulong? Frequency_PerfTime {
            get { return ManagementObject["Frequency_PerfTime"] as ulong?; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }

        /// <summary>
        /// Property Frequency_Sys100NS.
        /// </summary>
        public ulong? Frequency_Sys100NS {
            get { return ManagementObject["Frequency_Sys100NS"] as ulong?; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }

        /// <summary>
        /// Property GetSPIFailures.
        /// </summary>
        public ulong? GetSPIFailures {
            get { return ManagementObject["GetSPIFailures"] as ulong?; }
            set { ManagementObject["GetSPIFailures"] = value; }
        }

        /// <summary>
        /// Object Manager-generated name used to uniquely identify an instance of a performance object.
        /// </summary>
        public string InstanceName {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }

        /// <summary>
        /// Property InvalidCookiesReceived.
        /// </summary>
        public ulong? InvalidCookiesReceived {
            get { return ManagementObject["InvalidCookiesReceived"] as ulong?; }
            set { ManagementObject["InvalidCookiesReceived"] = value; }
        }

        /// <summary>
        /// Property InvalidPackets.
        /// </summary>
        public ulong? InvalidPackets {
            get { return ManagementObject["InvalidPackets"] as ulong?; }
            set { ManagementObject["InvalidPackets"] = value; }
        }

        /// <summary>
        /// Property KeyAdditionFailures.
        /// </summary>
        public ulong? KeyAdditionFailures {
            get { return ManagementObject["KeyAdditionFailures"] as ulong?; }
            set { ManagementObject["KeyAdditionFailures"] = value; }
        }

        /// <summary>
        /// Property KeyAdditions.
        /// </summary>
        public ulong? KeyAdditions {
            get { return ManagementObject["KeyAdditions"] as ulong?; }
            set { ManagementObject["KeyAdditions"] = value; }
        }

        /// <summary>
        /// Property KeyUpdateFailures.
        /// </summary>
        public ulong? KeyUpdateFailures {
            get { return ManagementObject["KeyUpdateFailures"] as ulong?; }
            set { ManagementObject["KeyUpdateFailures"] = value; }
        }

        /// <summary>
        /// Property KeyUpdates.
        /// </summary>
        public ulong? KeyUpdates {
            get { return ManagementObject["KeyUpdates"] as ulong?; }
            set { ManagementObject["KeyUpdates"] = value; }
        }

        /// <summary>
        /// Property Name.
        /// </summary>
        public string Name {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        /// <summary>
        /// Property NegotiationFailures.
        /// </summary>
        public ulong? NegotiationFailures {
            get { return ManagementObject["NegotiationFailures"] as ulong?; }
            set { ManagementObject["NegotiationFailures"] = value; }
        }

        /// <summary>
        /// Property OakleyMainMode.
        /// </summary>
        public ulong? OakleyMainMode {
            get { return ManagementObject["OakleyMainMode"] as ulong?; }
            set { ManagementObject["OakleyMainMode"] = value; }
        }

        /// <summary>
        /// Property OakleyQuickMode.
        /// </summary>
        public ulong? OakleyQuickMode {
            get { return ManagementObject["OakleyQuickMode"] as ulong?; }
            set { ManagementObject["OakleyQuickMode"] = value; }
        }

        /// <summary>
        /// Property ReceiveFailures.
        /// </summary>
        public ulong? ReceiveFailures {
            get { return ManagementObject["ReceiveFailures"] as ulong?; }
            set { ManagementObject["ReceiveFailures"] = value; }
        }

        /// <summary>
        /// Property ReceiveHeapSize.
        /// </summary>
        public ulong? ReceiveHeapSize {
            get { return ManagementObject["ReceiveHeapSize"] as ulong?; }
            set { ManagementObject["ReceiveHeapSize"] = value; }
        }

        /// <summary>
        /// Property SendFailures.
        /// </summary>
        public ulong? SendFailures {
            get { return ManagementObject["SendFailures"] as ulong?; }
            set { ManagementObject["SendFailures"] = value; }
        }

        /// <summary>
        /// Property SoftAssociations.
        /// </summary>
        public ulong? SoftAssociations {
            get { return ManagementObject["SoftAssociations"] as ulong?; }
            set { ManagementObject["SoftAssociations"] = value; }
        }

        /// <summary>
        /// Property Timestamp_Object.
        /// </summary>
        public ulong? Timestamp_Object {
            get { return ManagementObject["Timestamp_Object"] as ulong?; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }

        /// <summary>
        /// Property Timestamp_PerfTime.
        /// </summary>
        public ulong? Timestamp_PerfTime {
            get { return ManagementObject["Timestamp_PerfTime"] as ulong?; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }

        /// <summary>
        /// Property Timestamp_Sys100NS.
        /// </summary>
        public ulong? Timestamp_Sys100NS {
            get { return ManagementObject["Timestamp_Sys100NS"] as ulong?; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }

        /// <summary>
        /// Property TotalGetSPI.
        /// </summary>
        public ulong? TotalGetSPI {
            get { return ManagementObject["TotalGetSPI"] as ulong?; }
            set { ManagementObject["TotalGetSPI"] = value; }
        }

		public MSiSCSI_MMIPSECStats(ManagementObject obj)
		{
			ManagementObject = obj;
		}
                   /// <summary>
		/// Returns all instances of the MSiSCSI_MMIPSECStats wmi class.
		/// </summary>
		/// <param name="computerName">The remote computer name, use "." if local</param>
		/// <param name="filter">Add filter without the WHERE keyword.  (example - Name="Value")</param>
		/// <param name="connectTimeout">Query timeout in minutes default 20 minutes.</param>
		/// <returns>An IList of MSiSCSI_MMIPSECStats objects of all instances that meet the filter criteria.</returns>		
		public static IList<MSiSCSI_MMIPSECStats> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<MSiSCSI_MMIPSECStats> instances = new List<MSiSCSI_MMIPSECStats>();
			
			ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\" + @"Root\WMI" );
			managementScope.Connect();
			string queryString = @"select * from MSiSCSI_MMIPSECStats";
			if (!string.IsNullOrEmpty(filter))
			{
				queryString = queryString + " where " + filter;
			}
				
			ObjectQuery query = new ObjectQuery(queryString);
			ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(managementScope,query);
			objectSearcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);

			foreach (ManagementObject wmi in objectSearcher.Get())
			{
				instances.Add(new MSiSCSI_MMIPSECStats(wmi));
			}
			return instances;
		}
	}
}
