namespace MelvoTro.root.cimv2 {
	using System;
	using System.Collections.Generic;
	using System.Management;
	
	///<summary>
	/// 
	///The <b>CIM_Container</b> class represents the relationship between a CIM_Chassis instance and the instance that it contains. A container may represent a case, a cabinet, a rack, a shelf, and so on. This is a weak association.<br>
	///The <b>CIM_Container</b> class has these types of association:
	///<ul><li>Members of <b><a href="1033.mspx?mfr=true">CIM_Container Association Members</a></b>, which includes property overrides.</li>
	///<li><b>Years:</b> 1999 - 2001</li></ul>
	///The <b>CIM_Container</b> class has these <i>Qualifiers</i>:
    ///<table class="propertytable" cellSpacing="0">
	/// <tr><th nowrap align="left" rowspan="1" colspan="2">Qualifier</th><th align="left" nowrap rowspan="1" colspan="1">Type</th><th align="left" nowrap rowspan="1" colspan="1">Value</th></tr>
    /// <tr><td nowrap>dynamic</td><td nowrap colspan="2">[<a href="450.mspx">?</a>]</td><td nowrap>True</td></tr>
	/// </table>
	///</summary>
	public class CIM_Container
	{
		public ManagementObject ManagementObject { get; set; }
		
		/// <summary>
		/// <para>The outer container. (Inherited from <b><a href="146.mspx">CIM_Collection</a></b>.)</para>
		/// <p align="left"><b>Data type:</b> Unsigned integer (32-bit)</p>
		/// <p align="left"><b>Access type:</b> Read-only</p>
		/// <p align="left"><b>Qualifiers:</b></p>
		/// <table class="propertytable" cellSpacing="0">
		///  <tr><th nowrap align="left" rowspan="1" colspan="2">Qualifier</th><th nowrap align="left" rowspan="1" colspan="1">Type</th><th nowrap align="left" rowspan="1" colspan="1">Value</th></tr>
		///  <tr><td nowrap colspan="2">dynamic</td><td nowrap colspan="1">[<a href="450.mspx">?</a>]</td><td nowrap>False</td></tr>
		///  <tr><td nowrap colspan="2">read</td><td nowrap colspan="1">[<a href="449.mspx">?</a>]</td><td nowrap>True</td></tr>
		///  <tr><td nowrap colspan="2">references</td><td nowrap colspan="1">[<a href="450.mspx">?</a>]</td><td nowrap>CIM_Chassis</td></tr>
		/// </table>
		/// </summary>
		public string GroupComponent {
			get { return ManagementObject["GroupComponent"] as string;  }
			set { ManagementObject["GroupComponent"] = value; }
		}
		
		/// <summary>
		/// <para>The location of a component within a container, for example, the slot within a chassis. The 
		/// format of the value is vendor-specific. This is a free-form string property.</para>
		/// <para>Normal descriptions are similar to 'the printer is on the 3rd floor in the library.' or 'Drive G: is
		/// located in server room 2'. If the user has not specified a location, then this property shall either be
		/// NULL or contain a zero length string.</para>
		/// <p align="left"><b>Data type:</b> String</p>
		/// <p align="left"><b>Access type:</b> Read-write</p>
		/// <p align="left"><b>Qualifiers:</b></p>
		/// <table class="propertytable" cellSpacing="0">
		///  <tr><th nowrap align="left" rowspan="1" colspan="2">Qualifier</th><th nowrap align="left" rowspan="1" colspan="1">Type</th><th nowrap align="left" rowspan="1" colspan="1">Value</th></tr>
		///  <tr><td nowrap colspan="2">dynamic</td><td nowrap colspan="1">[<a href="450.mspx">?</a>]</td><td nowrap>False</td></tr>
		///  <tr><td nowrap colspan="2">read</td><td nowrap colspan="1">[<a href="449.mspx">?</a>]</td><td nowrap>True</td></tr>
		///  <tr><td nowrap colspan="2">write</td><td nowrap colspan="1">[<a href="452.mspx">?</a>]</td><td nowrap>True</td></tr>
		///  <tr><td nowrap colspan="2">MaxLen</td><td nowrap colspan="1">[<a href="443.mspx">?</a>]</td><td nowrap>64</td></tr>
		/// </table>
		/// </summary>
		public string LocationWithinContainer {
			get { return ManagementObject["LocationWithinContainer"] as string;  }
			set { ManagementObject["LocationWithinContainer"] = value; }
		}
		
		/// <summary>
		/// <para>The component of the container collection. (Inherited from <b><a href="146.mspx">CIM_Collection</a></b>.)</para>
		/// <p align="left"><b>Data type:</b> Unsigned integer (32-bit)</p>
		/// <p align="left"><b>Access type:</b> Read-only</p>
		/// <p align="left"><b>Qualifiers:</b></p>
		/// <table class="propertytable" cellSpacing="0">
		///  <tr><th nowrap align="left" rowspan="1" colspan="2">Qualifier</th><th nowrap align="left" rowspan="1" colspan="1">Type</th><th nowrap align="left" rowspan="1" colspan="1">Value</th></tr>
		///  <tr><td nowrap colspan="2">dynamic</td><td nowrap colspan="1">[<a href="450.mspx">?</a>]</td><td nowrap>False</td></tr>
		///  <tr><td nowrap colspan="2">read</td><td nowrap colspan="1">[<a href="449.mspx">?</a>]</td><td nowrap>True</td></tr>
		/// </table>
		/// </summary>
		public string PartComponent {
			get { return ManagementObject["PartComponent"] as string;  }
			set { ManagementObject["PartComponent"] = value; }
		}
		
		
		///<summary>
		/// Constructor - converts an existing Management Object to CIM_Container
		///</summary>
		public CIM_Container(System.Management.ManagementObject obj)
		{
		  ManagementObject = obj;
		}
		
		/// <summary>
		/// Returns a list of CIM_Container instances
		/// </summary>
		public static IList<CIM_Container> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var mgmtList = new List<CIM_Container>();
			ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			scope.Connect();
			string query = "select * from CIM_Container";
			if (!string.IsNullOrEmpty(filter)) {
			  query += " where " + filter;
			}
			ObjectQuery objectQuery = new ObjectQuery(query);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject obj in searcher.Get()) {
			  mgmtList.Add(new CIM_Container(obj));
			}
			return mgmtList;
		}
	}
}
