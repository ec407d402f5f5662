using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
	public class MSNdis_PMCapabilities
	{
		public ManagementObject ManagementObject { get; set; }
		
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
		
		public Object PMCapabilitiesParam
		{
			get { return ManagementObject["PMCapabilitiesParam"]; }
			set { ManagementObject["PMCapabilitiesParam"] = value; }
		}
		
		public MSNdis_PMCapabilities(ManagementObject obj) { ManagementObject = obj; }
		
#region Enumerate all instances
		/// <summary>
		/// Enumerates all the instances of the WMI class.
		///
		/// <br>
		/// Sample usage:
		/// 
		/// List&lt;MSNdis_PMCapabilities&gt; item = MSNdis_PMCapabilities.GetInstances();
		///
		/// </br>
		/// </summary>
		/// <param name="computerName">Hostname of remote computer. The period "." implies the local computer.</param> 
		/// <param name="connectTimeout">Integer indicating minutes for the WMI query timeout.</param>
		/// <returns>The collections IList</returns> 
        public static IList <MSNdis_PMCapabilities> GetInstances(
			string computerName = ".", 
			string filter = "",
            int connectTimeout=20)
        {
            List <MSNdis_PMCapabilities> retCollection = new List<MSNdis_PMCapabilities>();
            
            var connection = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            connection.Connect();
            var classPath = new ObjectQuery(@"select * from MSNdis_PMCapabilities" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            var wmi = new ManagementObjectSearcher(connection, classPath);
            wmi.Options.Timeout = new TimeSpan(0,connectTimeout,0);

			foreach (var item in wmi.Get())
			{
                retCollection.Add(new MSNdis_PMCapabilities((ManagementObject)item));
			}

			return retCollection;
        }
#endregion
	}
}
