namespace MelvoTro.root.cimv2 {
	using System;
	using System.Collections.Generic;
	using System.Management;
	
	///<summary>
	/// 
	///The <b>CIM_OperatingSystemSoftwareFeature</b> class identifies product features and operating system (OS) software features that are hosted on an OS. Not all software features for a product that is compatible with an OS are necessarily hosted on that OS. For example, a Microsoft&reg; Windows NT 4.0 OS may support interfaces that are needed by a product feature. However, that feature may be hosted on a Windows NT 3.0 system.<br>
	///The <b>CIM_OperatingSystemSoftwareFeature</b> class has these types of association:
	///<ul><li>Members of <b><a href="1033.mspx?mfr=true">CIM_OperatingSystemSoftwareFeature Association Members</a></b>, which includes property overrides.</li>
	///<li><b>Years:</b> 1999 - 2001</li></ul>
	///The <b>CIM_OperatingSystemSoftwareFeature</b> class has these <i>Qualifiers</i>:
    ///<table class="propertytable" cellSpacing="0">
	/// <tr><th nowrap align="left" rowspan="1" colspan="2">Qualifier</th><th align="left" nowrap rowspan="1" colspan="1">Type</th><th align="left" nowrap rowspan="1" colspan="1">Value</th></tr>
    /// <tr><td nowrap>dynamic</td><td nowrap colspan="2">[<a href="450.mspx">?</a>]</td><td nowrap>True</td></tr>
	/// </table>
	///</summary>
	public class CIM_OperatingSystemSoftwareFeature
	{
		public ManagementObject ManagementObject { get; set; }
		
		/// <summary>
		/// <para>The collection that has the grouping properties. This is the parent end of the relationship. This property is inherited from
		/// <b><a href="146.mspx">CIM_Collection</a></b>.</para>
		/// <para>Read access qualifiers: dynamic, key, read, propagated(CIM_Collection.MemberOfCollection),
		/// references(CIM_Collection),...</para>
		/// <p align="left"><b>Data type:</b> Unsigned integer (32-bit)</p>
		/// <p align="left"><b>Access type:</b> Read-only</p>
		/// </summary>
		public string GroupComponent {
			get { return ManagementObject["GroupComponent"] as string;  }
			set { ManagementObject["GroupComponent"] = value; }
		}
		
		/// <summary>
		/// <para>A member of the collection. This is the child end of the relationship. This property is inherited from
		/// <b><a href="146.mspx">CIM_Collection</a></b>.</para>
		/// <para>Read access qualifiers: dynamic, key, read, propagated(CIM_Collection.CollectedManagedElement),
		/// references(CIM_Collection),...</para>
		/// <p align="left"><b>Data type:</b> Unsigned integer (32-bit)</p>
		/// <p align="left"><b>Access type:</b> Read-only</p>
		/// </summary>
		public string PartComponent {
			get { return ManagementObject["PartComponent"] as string;  }
			set { ManagementObject["PartComponent"] = value; }
		}
		
		
		///<summary>
		/// Constructor - converts an existing Management Object to CIM_OperatingSystemSoftwareFeature
		///</summary>
		public CIM_OperatingSystemSoftwareFeature(System.Management.ManagementObject obj)
		{
		  ManagementObject = obj;
		}
		
		/// <summary>
		/// Returns a list of CIM_OperatingSystemSoftwareFeature instances
		/// </summary>
		public static IList<CIM_OperatingSystemSoftwareFeature> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var mgmtList = new List<CIM_OperatingSystemSoftwareFeature>();
			ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			scope.Connect();
			string query = "select * from CIM_OperatingSystemSoftwareFeature";
			if (!string.IsNullOrEmpty(filter)) {
			  query += " where " + filter;
			}
			ObjectQuery objectQuery = new ObjectQuery(query);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject obj in searcher.Get()) {
			  mgmtList.Add(new CIM_OperatingSystemSoftwareFeature(obj));
			}
			return mgmtList;
		}
	}
}
