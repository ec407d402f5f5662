namespace MelvoTro.root.cimv2 {
	using System;
	using System.Collections.Generic;
	using System.Management;
	
	///<summary>
	/// 
	///The <b>CIM_BIOSFeatureBIOSElements</b> class represents a relationship between a BIOS feature and the BIOS that implements this feature.<br>
	///The <b>CIM_BIOSFeatureBIOSElements</b> class has these types of association:
	///<ul><li>Members of <b><a href="1033.mspx?mfr=true">CIM_BIOSFeatureBIOSElements Association Members</a></b>, which includes property overrides.</li>
	///<li><b>Years:</b> 1999 - 2001</li></ul>
	///The <b>CIM_BIOSFeatureBIOSElements</b> class has these <i>Qualifiers</i>:
    ///<table class="propertytable" cellSpacing="0">
	/// <tr><th nowrap align="left" rowspan="1" colspan="2">Qualifier</th><th align="left" nowrap rowspan="1" colspan="1">Type</th><th align="left" nowrap rowspan="1" colspan="1">Value</th></tr>
    /// <tr><td nowrap>dynamic</td><td nowrap colspan="2">[<a href="450.mspx">?</a>]</td><td nowrap>True</td></tr>
	/// </table>
	///</summary>
	public class CIM_BIOSFeatureBIOSElements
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
		/// Constructor - converts an existing Management Object to CIM_BIOSFeatureBIOSElements
		///</summary>
		public CIM_BIOSFeatureBIOSElements(System.Management.ManagementObject obj)
		{
		  ManagementObject = obj;
		}
		
		/// <summary>
		/// Returns a list of CIM_BIOSFeatureBIOSElements instances
		/// </summary>
		public static IList<CIM_BIOSFeatureBIOSElements> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var mgmtList = new List<CIM_BIOSFeatureBIOSElements>();
			ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			scope.Connect();
			string query = "select * from CIM_BIOSFeatureBIOSElements";
			if (!string.IsNullOrEmpty(filter)) {
			  query += " where " + filter;
			}
			ObjectQuery objectQuery = new ObjectQuery(query);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject obj in searcher.Get()) {
			  mgmtList.Add(new CIM_BIOSFeatureBIOSElements(obj));
			}
			return mgmtList;
		}
	}
}
