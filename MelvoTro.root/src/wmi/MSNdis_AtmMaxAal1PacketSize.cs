/*
 * Exposes instances of the WMI class MSNdis_AtmMaxAal1PacketSize in Root\WMI through a thin typed
 * wrapper. GetInstances builds the scope from the computer name, connects, queries with an
 * optional filter and wraps each result. Every property then reads or writes one named value on
 * the held ManagementObject.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
	public class MSNdis_AtmMaxAal1PacketSize
	{
		public ManagementObject ManagementObject { get; set; }
		
		/// <summary>
		/// A value that is absent or not a Boolean reads as null because of the as cast.
		/// </summary>
		public Boolean? Active
		{
			get { return ManagementObject["Active"] as Boolean?; }
			set { ManagementObject["Active"] = value; }
		}
		
		public string InstanceName
		{
			get { return ManagementObject["InstanceName"] as string; }
			set { ManagementObject["InstanceName"] = value; }
		}
		
		/// <summary>
		/// Reads as null when the value is missing or not a UInt32; assigning null writes null to
		/// the wrapped object.
		/// </summary>
		public UInt32? NdisAtmMaxAal1PacketSize
		{
			get { return ManagementObject["NdisAtmMaxAal1PacketSize"] as UInt32?; }
			set { ManagementObject["NdisAtmMaxAal1PacketSize"] = value; }
		}
		
		public MSNdis_AtmMaxAal1PacketSize(ManagementObject obj) { ManagementObject = obj; }
		
#region Enumerate all instances
		/// <summary>
		/// Enumerates all the instances of the WMI class.
		///
		/// <br>
		/// Sample usage:
		/// 
		/// List&lt;MSNdis_AtmMaxAal1PacketSize&gt; item = MSNdis_AtmMaxAal1PacketSize.GetInstances();
		///
		/// </br>
		/// </summary>
		/// <param name="computerName">Hostname of remote computer. The period "." implies the local computer.</param> 
		/// <param name="connectTimeout">Integer indicating minutes for the WMI query timeout.</param>
		/// <returns>The collections IList</returns> 
        public static IList <MSNdis_AtmMaxAal1PacketSize> GetInstances(
			string computerName = ".", 
			string filter = "",
            int connectTimeout=20)
        {
            List <MSNdis_AtmMaxAal1PacketSize> retCollection = new List<MSNdis_AtmMaxAal1PacketSize>();
            
            // With the default computer name "." the scope path becomes \\.\Root\WMI, which is the
            // local machine.
            var connection = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            connection.Connect();
            // The filter is appended unchecked after where, so it must be valid WQL condition
            // text.
            var classPath = new ObjectQuery(@"select * from MSNdis_AtmMaxAal1PacketSize" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            var wmi = new ManagementObjectSearcher(connection, classPath);
            // The timeout is in minutes: connectTimeout 5 gives TimeSpan(0, 5, 0).
            wmi.Options.Timeout = new TimeSpan(0,connectTimeout,0);

			foreach (var item in wmi.Get())
			{
                retCollection.Add(new MSNdis_AtmMaxAal1PacketSize((ManagementObject)item));
			}

			return retCollection;
        }
#endregion
	}
}
