namespace MelvoTro.root.cimv2 {
	using System;
	using System.Collections.Generic;
	using System.Management;
	
	///<summary>
	/// 
	///The <b>CIM_RedundancyComponent</b> class represents the relationship between a ServiceAccessPoint and the Services to which it provides access. This relationship may be further qualified by characterizing particular access points as standby, primary, and so on.<br>
	///The <b>CIM_RedundancyComponent</b> class has these types of association:
	///<ul><li>Members of <b><a href="1033.mspx?mfr=true">CIM_RedundancyComponent Association Members</a></b>, which includes property overrides.</li>
	///<li><b>Years:</b> 1999 - 2001</li></ul>
	///The <b>CIM_RedundancyComponent</b> class has these <i>Qualifiers</i>:
    ///<table class="propertytable" cellSpacing="0">
	/// <tr><th nowrap align="left" rowspan="1" colspan="2">Qualifier</th><th align="left" nowrap rowspan="1" colspan="1">Type</th><th align="left" nowrap rowspan="1" colspan="1">Value</th></tr>
    /// <tr><td nowrap>abstract</td><td nowrap colspan="2">[<a href="446.mspx">?</a>]</td><td nowrap>False</td></tr>
    /// <tr><td nowrap>dynamic</td><td nowrap colspan="2">[<a href="450.mspx">?</a>]</td><td nowrap>True</td></tr>
	/// </table>
	///</summary>
	public class CIM_RedundancyComponent
	{
		public ManagementObject ManagementObject { get; set; }
		
		/// <summary>
		/// <para>The collection. (Inherited from <a href="146.mspx">CIM_Collection</a>.)</para>
		/// <p align="left"><b>Data type:</b> Unsigned integer (32-bit)</p>
		/// <p align="left"><b>Access type:</b> Read-only</p>
		/// <p align="left"><b>Qualifiers:</b></p>
		/// <table class="propertytable" cellSpacing="0">
		///  <tr><th nowrap align="left" rowspan="1" colspan="2">Qualifier</th><th nowrap align="left" rowspan="1" colspan="1">Type</th><th nowrap align="left" rowspan="1" colspan="1">Value</th></tr>
		///  <tr><td nowrap colspan="2">dynamic</td><td nowrap colspan="1">[<a href="450.mspx">?</a>]</td><td nowrap>False</td></tr>
		///  <tr><td nowrap colspan="2">read</td><td nowrap colspan="1">[<a href="449.mspx">?</a>]</td><td nowrap>True</td></tr>
		///  <tr><td nowrap colspan="2">references</td><td nowrap colspan="1">[<a href="450.mspx">?</a>]</td><td nowrap>CIM_LogicalElement</td></tr>
		/// </table>
		/// </summary>
		public string GroupComponent {
			get { return ManagementObject["GroupComponent"] as string;  }
			set { ManagementObject["GroupComponent"] = value; }
		}
		
		/// <summary>
		/// <para>A member of the collection. (Inherited from <b><a href="146.mspx">CIM_Collection</a></b>.)</para>
		/// <p align="left"><b>Data type:</b> Unsigned integer (32-bit)</p>
		/// <p align="left"><b>Access type:</b> Read-only</p>
		/// <p align="left"><b>Qualifiers:</b></p>
		/// <table class="propertytable" cellSpacing="0">
		///  <tr><th nowrap align="left" rowspan="1" colspan="2">Qualifier</th><th nowrap align="left" rowspan="1" colspan="1">Type</th><th nowrap align="left" rowspan="1" colspan="1">Value</th></tr>
		///  <tr><td nowrap colspan="2">dynamic</td><td nowrap colspan="1">[<a href="450.mspx">?</a>]</td><td nowrap>False</td></tr>
		///  <tr><td nowrap colspan="2">read</td><td nowrap colspan="1">[<a href="449.mspx">?</a>]</td><td nowrap>True</td></tr>
		///  <tr><td nowrap colspan="2">references</td><td nowrap colspan="1">[<a href="450.mspx">?</a>]</td><td nowrap>CIM_LogicalElement</td></tr>
		/// </table>
		/// </summary>
		public string PartComponent {
			get { return ManagementObject["PartComponent"] as string;  }
			set { ManagementObject["PartComponent"] = value; }
		}
		
		
		///<summary>
		/// Constructor - converts an existing Management Object to CIM_RedundancyComponent
		///</summary>
		public CIM_RedundancyComponent(System.Management.ManagementObject obj)
		{
		  ManagementObject = obj;
		}
		
		/// <summary>
		/// Returns a list of CIM_RedundancyComponent instances
		/// </summary>
		public static IList<CIM_RedundancyComponent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var mgmtList = new List<CIM_RedundancyComponent>();
			ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			scope.Connect();
			string query = "select * from CIM_RedundancyComponent";
			if (!string.IsNullOrEmpty(filter)) {
			  query += " where " + filter;
			}
			ObjectQuery objectQuery = new ObjectQuery(query);
			using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery)) {
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			using (ManagementObjectCollection results = searcher.Get()) {
			foreach (ManagementObject obj in results) {
			  mgmtList.Add(new CIM_RedundancyComponent(obj));
			}
			}
			}
			return mgmtList;
		}
	}
}
