/*
 * Wraps the WMI class MSNdis_QueryReceiveQueueParameters in Root\WMI and exposes its WMI method
 * WmiQueryReceiveQueueParameters. GetInstances connects, queries with an optional filter and wraps
 * each instance; a caller then runs the method on one of those wrappers, whose ManagementObject is
 * the instance the method is invoked on. The method copies the wrapped objects of its two
 * arguments into the WMI input parameters and wraps the ReceiveQueueParameters output in a new
 * MSNdis_ReceiveQueueParameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi
{
	public class MSNdis_QueryReceiveQueueParameters
	{
		public ManagementObject ManagementObject { get; set; }
		
		/// <summary>
		/// Reads as null when the Active value is missing or not a Boolean.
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
		
		public MSNdis_QueryReceiveQueueParameters(ManagementObject obj) { ManagementObject = obj; }
		
#region Enumerate all instances
		/// <summary>
		/// Enumerates all the instances of the WMI class.
		///
		/// <br>
		/// Sample usage:
		/// 
		/// List&lt;MSNdis_QueryReceiveQueueParameters&gt; item = MSNdis_QueryReceiveQueueParameters.GetInstances();
		///
		/// </br>
		/// </summary>
		/// <param name="computerName">Hostname of remote computer. The period "." implies the local computer.</param> 
		/// <param name="connectTimeout">Integer indicating minutes for the WMI query timeout.</param>
		/// <returns>The collections IList</returns> 
        public static IList <MSNdis_QueryReceiveQueueParameters> GetInstances(
			string computerName = ".", 
			string filter = "",
            int connectTimeout=20)
        {
            List <MSNdis_QueryReceiveQueueParameters> retCollection = new List<MSNdis_QueryReceiveQueueParameters>();
            
            // "." as the computer name targets the local machine through \\.\Root\WMI.
            var connection = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            connection.Connect();
            // Filter text such as Active = TRUE is appended after where; an empty filter queries
            // every instance.
            var classPath = new ObjectQuery(@"select * from MSNdis_QueryReceiveQueueParameters" + (string.IsNullOrEmpty(filter) ? "" : " where " + filter));
            var wmi = new ManagementObjectSearcher(connection, classPath);
            // The default connectTimeout of 20 becomes a 20 minute timeout through TimeSpan(0, 20,
            // 0).
            wmi.Options.Timeout = new TimeSpan(0,connectTimeout,0);

			foreach (var item in wmi.Get())
			{
                retCollection.Add(new MSNdis_QueryReceiveQueueParameters((ManagementObject)item));
			}

			return retCollection;
        }
#endregion

#region WmiQueryReceiveQueueParameters
		/// <summary>
		/// Method WmiQueryReceiveQueueParameters 
		/// </summary>
		/// <param name="Header"> Header</param> 
		/// <param name="ReceiveQueueParameters"> ReceiveQueueParameters</param> 

		public MSNdis_ReceiveQueueParameters WmiQueryReceiveQueueParameters(MSNdis_WmiMethodHeader Header, MSNdis_ReceiveQueueParameters ReceiveQueueParameters)
		{
			// The input parameter object must come from GetMethodParameters on the same instance
			// before its fields can be filled in.
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("WmiQueryReceiveQueueParameters");
			// A null wrapper argument sends null for that parameter instead of throwing.
			inParams["Header"] = Header == null ? null : Header.ManagementObject;
			inParams["ReceiveQueueParameters"] = ReceiveQueueParameters == null ? null : ReceiveQueueParameters.ManagementObject;

			// InvokeMethod is called with null options, so the call uses the default invoke
			// options.
			ManagementBaseObject outParams = ManagementObject.InvokeMethod("WmiQueryReceiveQueueParameters", inParams, null);
			// The output value is read by the name ReceiveQueueParameters; if it is absent or not
			// a ManagementBaseObject, the as cast yields null.
			ManagementBaseObject embedded = outParams["ReceiveQueueParameters"] as ManagementBaseObject;
			// The result is converted with the fixed local path \\.\Root\WMI, not the computer the
			// instance was queried from, and a null output leads to a null return.
			return embedded == null ? null : new MSNdis_ReceiveQueueParameters(MelvoTro.root.cimv2.CIM_VolatileStorage.ToInstance(@"\\.\Root\WMI", embedded));
		}
#endregion
	}
}
