/*
 * Presents an instance of the WMI class MSNdis_PMCapabilitiesParam as a set of untyped properties.
 * Every property passes the named value of the wrapped ManagementObject through as a plain object,
 * so callers cast the results to whatever type they expect. The static GetInstances connects to
 * Root\WMI on a chosen computer, runs a select query with an optional filter, and wraps each
 * instance it finds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
	public class MSNdis_PMCapabilitiesParam
	{
		public ManagementObject ManagementObject { get; set; }
		
		/// <summary>
		/// None of the properties in this class convert their value; a missing value reads as
		/// whatever the indexer returns, and a set stores the given object as it is.
		/// </summary>
		public Object DeviceSleepOnDisconnect
		{
			get { return ManagementObject["DeviceSleepOnDisconnect"]; }
			set { ManagementObject["DeviceSleepOnDisconnect"] = value; }
		}
		
		/// <summary>
		/// Header is returned as a raw object; it is not wrapped in any typed class here.
		/// </summary>
		public Object Header
		{
			get { return ManagementObject["Header"]; }
			set { ManagementObject["Header"] = value; }
		}
		
		public Object PMARPOffload
		{
			get { return ManagementObject["PMARPOffload"]; }
			set { ManagementObject["PMARPOffload"] = value; }
		}
		
		public Object PMNDOffload
		{
			get { return ManagementObject["PMNDOffload"]; }
			set { ManagementObject["PMNDOffload"] = value; }
		}
		
		public Object PMWiFiRekeyOffload
		{
			get { return ManagementObject["PMWiFiRekeyOffload"]; }
			set { ManagementObject["PMWiFiRekeyOffload"] = value; }
		}
		
		public Object WakeOnMagicPacket
		{
			get { return ManagementObject["WakeOnMagicPacket"]; }
			set { ManagementObject["WakeOnMagicPacket"] = value; }
		}
		
		public Object WakeOnPattern
		{
			get { return ManagementObject["WakeOnPattern"]; }
			set { ManagementObject["WakeOnPattern"] = value; }
		}
		
		/// <summary>
		/// The wrapped object is stored as given; a null argument makes every later property access
		/// fail.
		/// </summary>
		public MSNdis_PMCapabilitiesParam(ManagementObject obj) { ManagementObject = obj; }
		
#region Enumerate all instances
		/// <summary>
		/// Enumerates all the instances of the WMI class.
		///
		/// <br>
		/// Sample usage:
		/// 
		/// List&lt;MSNdis_PMCapabilitiesParam&gt; item = MSNdis_PMCapabilitiesParam.GetInstances();
		///
		/// </br>
		/// </summary>
		/// <param name="computerName">Hostname of remote computer. The period "." implies the local computer.</param> 
		/// <param name="connectTimeout">Integer indicating minutes for the WMI query timeout.</param>
		/// <returns>The collections IList</returns> 
        public static IList <MSNdis_PMCapabilitiesParam> GetInstances(
			string computerName = ".", 
			string filter = "",
            int connectTimeout=20)
        {
            List <MSNdis_PMCapabilitiesParam> retCollection = new List<MSNdis_PMCapabilitiesParam>();
            
            // Building the path from the computer name gives \\.\Root\WMI for the default ".".
            var connection = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            connection.Connect();
            // The filter is concatenated unchecked after where; null or empty means no condition.
            var classPath = new ObjectQuery(@"select * from MSNdis_PMCapabilitiesParam" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            var wmi = new ManagementObjectSearcher(connection, classPath);
            // connectTimeout counts minutes, because it is the middle argument of the hours,
            // minutes, seconds constructor.
            wmi.Options.Timeout = new TimeSpan(0,connectTimeout,0);

			// No matches produce an empty list; exceptions from Get reach the caller.
			foreach (var item in wmi.Get())
			{
                retCollection.Add(new MSNdis_PMCapabilitiesParam((ManagementObject)item));
			}

			return retCollection;
        }
#endregion
	}
}
