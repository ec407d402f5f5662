namespace MelvoTro.root.cimv2 {
	using System;
	using System.Collections.Generic;
	using System.Management;
	
	///<summary>
	/// 
	///The <b>CIM_AggregateRedundancyComponent</b> class represents the association between a RedundancySet and the ManagedElements that provide the redundancy.<br>
	///The <b>CIM_AggregateRedundancyComponent</b> class has these types of association:
	///<ul><li>Members of <b><a href="1033.mspx?mfr=true">CIM_AggregateRedundancyComponent Association Members</a></b>, which includes property overrides.</li>
	///<li><b>Year:</b> 1999</li></ul>
	///The <b>CIM_AggregateRedundancyComponent</b> class has these <i>Qualifiers</i>:
    ///<table class="propertytable" cellSpacing="0">
	/// <tr><th nowrap align="left" rowspan="1" colspan="2">Qualifier</th><th align="left" nowrap rowspan="1" colspan="1">Type</th><th align="left" nowrap rowspan="1" colspan="1">Value</th></tr>
    /// <tr><td nowrap>abstract</td><td nowrap colspan="2">[<a href="446.mspx">?</a>]</td><td nowrap>False</td></tr>
    /// <tr><td nowrap>Deprecated</td><td nowrap colspan="2">[<a href="448.mspx">?</a>]</td><td nowrap> This class has been deprecated since it has been 'folded forward' into the existing redundancy model. In other words, the new model 'includes' this association class. </td></tr>
    /// <tr><td nowrap>dynamic</td><td nowrap colspan="2">[<a href="450.mspx">?</a>]</td><td nowrap>True</td></tr>
	/// </table>
	///</summary>
	public class CIM_AggregateRedundancyComponent
	{
		public ManagementObject ManagementObject { get; set; }
		
		/// <summary>
		/// <para>The collection that has the grouping properties. It is the parent end of the association. This is
		/// inherited from CIM_Collection.</para>
		/// <p align="left"><b>Data type:</b> Unsigned integer (32-bit)</p>
		/// <p align="left"><b>Access type:</b> Read-only</p>
		/// </summary>
		public string GroupComponent {
			get { return ManagementObject["GroupComponent"] as string;  }
			set { ManagementObject["GroupComponent"] = value; }
		}
		
		/// <summary>
		/// <para>A member of the collection. It is the child or initiating end of the association. This is inherited
		/// from CIM_Collection.</para>
		/// <p align="left"><b>Data type:</b> Unsigned integer (32-bit)</p>
		/// <p align="left"><b>Access type:</b> Read-only</p>
		/// </summary>
		public string PartComponent {
			get { return ManagementObject["PartComponent"] as string;  }
			set { ManagementObject["PartComponent"] = value; }
		}
		
		
		///<summary>
		/// Constructor - converts an existing Management Object to CIM_AggregateRedundancyComponent
		///</summary>
		public CIM_AggregateRedundancyComponent(System.Management.ManagementObject obj)
		{
		  ManagementObject = obj;
		}
		
		/// <summary>
		/// Returns a list of CIM_AggregateRedundancyComponent instances
		/// </summary>
		public static IList<CIM_AggregateRedundancyComponent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var mgmtList = new List<CIM_AggregateRedundancyComponent>();
			ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			scope.Connect();
			string query = "select * from CIM_AggregateRedundancyComponent";
			if (!string.IsNullOrEmpty(filter)) {
			  query += " where " + filter;
			}
			ObjectQuery objectQuery = new ObjectQuery(query);
			using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery)) {
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			using (ManagementObjectCollection results = searcher.Get()) {
			foreach (ManagementObject obj in results) {
			  mgmtList.Add(new CIM_AggregateRedundancyComponent(obj));
			}
			}
			}
			return mgmtList;
		}
	}
}
