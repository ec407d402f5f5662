namespace MelvoTro.root.cimv2 {
	using System;
	using System.Collections.Generic;
	using System.Management;
	
	///<summary>
	/// 
	///The <b>Win32_GroupUser</b> class represents relationships between groups and their members. TheGroupComponentproperty representsWin32_Groupobject, and theWin32_Account.<br>
	///The <b>Win32_GroupUser</b> class has these types of association:
	///<ul><li>Members of <b><a href="1033.mspx?mfr=true">Win32_GroupUser Association Members</a></b>, which includes property overrides.</li>
	///<li><b>Version:</b> Windows XP Professional, Windows Server 2003, Windows XP, Windows 2000 Server, Windows 2000 Professional</li></ul>
	///The <b>Win32_GroupUser</b> class has these <i>Qualifiers</i>:
    ///<table class="propertytable" cellSpacing="0">
	/// <tr><th nowrap align="left" rowspan="1" colspan="2">Qualifier</th><th align="left" nowrap rowspan="1" colspan="1">Type</th><th align="left" nowrap rowspan="1" colspan="1">Value</th></tr>
    /// <tr><td nowrap>dynamic</td><td nowrap colspan="2">[<a href="450.mspx">?</a>]</td><td nowrap>True</td></tr>
	/// </table>
	///</summary>
	public class Win32_GroupUser
	{
		public ManagementObject ManagementObject { get; set; }
		
		/// <summary>
		/// <para>The grouping property. (Inherited from CIM_Collection.)</para>
		/// <p align="left"><b>Data type:</b> Unsigned integer (32-bit)</p>
		/// <p align="left"><b>Access type:</b> Read-only</p>
		/// <p align="left"><b>Qualifiers:</b></p>
		/// <table class="propertytable" cellSpacing="0">
		///  <tr><th nowrap align="left" rowspan="1" colspan="2">Qualifier</th><th nowrap align="left" rowspan="1" colspan="1">Type</th><th nowrap align="left" rowspan="1" colspan="1">Value</th></tr>
		///  <tr><td nowrap colspan="2">dynamic</td><td nowrap colspan="1">[<a href="450.mspx">?</a>]</td><td nowrap>False</td></tr>
		///  <tr><td nowrap colspan="2">read</td><td nowrap colspan="1">[<a href="449.mspx">?</a>]</td><td nowrap>True</td></tr>
		/// </table>
		/// </summary>
		public string GroupComponent {
			get { return ManagementObject["GroupComponent"] as string;  }
			set { ManagementObject["GroupComponent"] = value; }
		}
		
		/// <summary>
		/// <para>The member of a grouping property (Win32_Account). (Inherited from CIM_Collection.)</para>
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
		/// Constructor - converts an existing Management Object to Win32_GroupUser
		///</summary>
		public Win32_GroupUser(System.Management.ManagementObject obj)
		{
		  ManagementObject = obj;
		}
		
		/// <summary>
		/// Returns a list of Win32_GroupUser instances
		/// </summary>
		public static IList<Win32_GroupUser> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var mgmtList = new List<Win32_GroupUser>();
			ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			scope.Connect();
			string query = "select * from Win32_GroupUser";
			if (!string.IsNullOrEmpty(filter)) {
			  query += " where " + filter;
			}
			ObjectQuery objectQuery = new ObjectQuery(query);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject obj in searcher.Get()) {
			  mgmtList.Add(new Win32_GroupUser(obj));
			}
			return mgmtList;
		}
	}
}
