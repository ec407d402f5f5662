/*
 * Lists the BIOS-to-nonvolatile-storage link records from the root\cimv2 namespace of a chosen
 * computer and wraps each returned management object so its two ends and its address range can be
 * read and changed as typed values. GetInstances connects, queries and hands every result to the
 * constructor; the properties then read and write that one held object, which is the only state an
 * instance keeps.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace MelvoTro.root.cimv2
{
	// Class CIM_BIOSLoadedInNV
	// Description: The BIOSLoadedInNV association exists between a BIOSElement instance and a Realizes instance
	//              identified as EmbeddedNVSubsystem. It identifies the portion of this nonvolatile device in
	//              which the BIOS image for the BIOS is loaded.
	public class CIM_BIOSLoadedInNV
	{
		#region Static Helper methods
		public static IList<CIM_BIOSLoadedInNV> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<CIM_BIOSLoadedInNV> collection = new List<CIM_BIOSLoadedInNV>();
			var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
			// Connect runs before the query, so a bad computer name or denied access fails here
			// with an exception, which this method does not catch.
			scope.Connect();
			var queryString = "select * from CIM_BIOSLoadedInNV";
			if (!string.IsNullOrEmpty(filter)) 
			{
				// The filter is appended as given, so it must be valid WQL condition text:
				// "StartingAddress > 0" yields select * from CIM_BIOSLoadedInNV where
				// StartingAddress > 0.
				queryString += " where " + filter;
			}
			var q = new System.Management.ObjectQuery(queryString);
			var searcher = new System.Management.ManagementObjectSearcher(scope, q);
			// The middle TimeSpan argument is minutes, so the default 20 allows up to twenty
			// minutes.
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); //set connect timeout.
			foreach (System.Management.ManagementObject m in searcher.Get()) {
				collection.Add(new CIM_BIOSLoadedInNV(m));
			}
			return collection;
		}

		#endregion

		/// <summary>
		/// Reference to the underlying management object
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		public CIM_BIOSLoadedInNV(System.Management.ManagementObject obj)
		{
			this.ManagementObject = obj;
		}
		/// <summary>
		///  The device containing the BIOS
		/// </summary>
		public string Antecedent
		{
			get 
			{
				// The as cast yields null instead of throwing when the property is absent, null,
				// or not a string.
				return ManagementObject["Antecedent"] as string;
			}
			set 
			{
				ManagementObject["Antecedent"] = value;
			}
		}

		/// <summary>
		///  The BIOS (or software element) that is installed in the device
		/// </summary>
		public string Dependent
		{
			get 
			{
				return ManagementObject["Dependent"] as string;
			}
			set 
			{
				ManagementObject["Dependent"] = value;
			}
		}

		/// <summary>
		///  The ending address for the memory mapped area of the biosloadedinnv
		/// </summary>
		public UInt64? EndingAddress
		{
			get 
			{
				return ManagementObject["EndingAddress"] as UInt64?;
			}
			set 
			{
				ManagementObject["EndingAddress"] = value;
			}
		}

		/// <summary>
		///  The starting address for the memory mapped area of the biosloadedinnv
		/// </summary>
		public UInt64? StartingAddress
		{
			get 
			{
				return ManagementObject["StartingAddress"] as UInt64?;
			}
			set 
			{
				ManagementObject["StartingAddress"] = value;
			}
		}
	}
}
