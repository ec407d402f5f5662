/*
 * Wraps one instance of the WMI class MSNdis_80211_ConfigurationInfo from the Root\WMI namespace
 * as a typed object. The static GetInstances connects to a computer, runs a select query with an
 * optional where clause, and wraps each returned ManagementObject. The properties then read and
 * write that object's values by property name, so each of them needs ManagementObject to be set
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
	public class MSNdis_80211_ConfigurationInfo
	{
		public ManagementObject ManagementObject { get; set; }
		
		/// <summary>
		/// The getter uses as, so a missing value or one of another type comes back as null instead
		/// of throwing; the setter stores the nullable value, null included, on the wrapped object.
		/// </summary>
		public UInt32? ATIMWindow
		{
			get { return ManagementObject["ATIMWindow"] as UInt32?; }
			set { ManagementObject["ATIMWindow"] = value; }
		}
		
		public UInt32? BeaconPeriod
		{
			get { return ManagementObject["BeaconPeriod"] as UInt32?; }
			set { ManagementObject["BeaconPeriod"] = value; }
		}
		
		public UInt32? ConfigLength
		{
			get { return ManagementObject["ConfigLength"] as UInt32?; }
			set { ManagementObject["ConfigLength"] = value; }
		}
		
		public UInt32? DSConfig
		{
			get { return ManagementObject["DSConfig"] as UInt32?; }
			set { ManagementObject["DSConfig"] = value; }
		}
		
		/// <summary>
		/// FHConfig is passed through as a plain object with no conversion, so callers must cast it
		/// themselves.
		/// </summary>
		public Object FHConfig
		{
			get { return ManagementObject["FHConfig"]; }
			set { ManagementObject["FHConfig"] = value; }
		}
		
		public MSNdis_80211_ConfigurationInfo(ManagementObject obj) { ManagementObject = obj; }
		
#region Enumerate all instances
		/// <summary>
		/// Enumerates all the instances of the WMI class.
		///
		/// <br>
		/// Sample usage:
		/// 
		/// List&lt;MSNdis_80211_ConfigurationInfo&gt; item = MSNdis_80211_ConfigurationInfo.GetInstances();
		///
		/// </br>
		/// </summary>
		/// <param name="computerName">Hostname of remote computer. The period "." implies the local computer.</param> 
		/// <param name="connectTimeout">Integer indicating minutes for the WMI query timeout.</param>
		/// <returns>The collections IList</returns> 
        public static IList <MSNdis_80211_ConfigurationInfo> GetInstances(
			string computerName = ".", 
			string filter = "",
            int connectTimeout=20)
        {
            List <MSNdis_80211_ConfigurationInfo> retCollection = new List<MSNdis_80211_ConfigurationInfo>();
            
            var connection = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            connection.Connect();
            // The filter text is appended verbatim after where: a filter of Active = TRUE gives
            // select * from MSNdis_80211_ConfigurationInfo where Active = TRUE, while a null or
            // empty filter adds nothing.
            var classPath = new ObjectQuery(@"select * from MSNdis_80211_ConfigurationInfo" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            var wmi = new ManagementObjectSearcher(connection, classPath);
            // TimeSpan(0, connectTimeout, 0) reads as hours, minutes, seconds, so the default of
            // 20 gives a 20 minute timeout.
            wmi.Options.Timeout = new TimeSpan(0,connectTimeout,0);

			// Nothing here catches exceptions from Connect or Get, so they reach the caller; a
			// query with no matches returns an empty list.
			foreach (var item in wmi.Get())
			{
                retCollection.Add(new MSNdis_80211_ConfigurationInfo((ManagementObject)item));
			}

			return retCollection;
        }
#endregion
	}
}
