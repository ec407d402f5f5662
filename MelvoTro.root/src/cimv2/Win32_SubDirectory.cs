namespace MelvoTro.root.cimv2 {
	using System;
	using System.Collections.Generic;
	using System.Management;
	
	///<summary>
	/// 
	///The <b>Win32_SubDirectory</b> class relates directories to themselves. Placement of files in various subdirectories of the tree relates the files as if they were being grouped by the directory structure. TheGroupComponentproperty represents theWin32_Directoryinstance as the grouping component andPartComponentproperty represents theWin32_Directoryinstance as the association initiator.<br>
	///The <b>Win32_SubDirectory</b> class has these types of association:
	///<ul><li>Members of <b><a href="1033.mspx?mfr=true">Win32_SubDirectory Association Members</a></b>, which includes property overrides.</li>
	///<li><b>Year:</b> 1999</li></ul>
	///The <b>Win32_SubDirectory</b> class has these <i>Qualifiers</i>:
    ///<table class="propertytable" cellSpacing="0">
	/// <tr><th nowrap align="left" rowspan="1" colspan="2">Qualifier</th><th align="left" nowrap rowspan="1" colspan="1">Type</th><th align="left" nowrap rowspan="1" colspan="1">Value</th></tr>
    /// <tr><td nowrap>Deprecated</td><td nowrap colspan="2">[<a href="448.mspx">?</a>]</td><td nowrap> The preferred way of representing the same relationship is by using the Dependency association on CIM_Memory. The one caveat is that the property names are reversed. </td></tr>
    /// <tr><td nowrap>dynamic</td><td nowrap colspan="2">[<a href="450.mspx">?</a>]</td><td nowrap>True</td></tr>
	/// </table>
	///</summary>
	public class Win32_SubDirectory
	{
		public ManagementObject ManagementObject { get; set; }
		
		/// <summary>
		/// <para>The collection that has the grouping properties. (Inherited from CIM_Collection). This is the
		/// parent hierarchical end of the relationship.</para>
		/// <p align="left"><b>Data type:</b> Unsigned integer (32-bit)</p>
		/// <p align="left"><b>Access type:</b> Read-only</p>
		/// </summary>
		public string GroupComponent {
			get { return ManagementObject["GroupComponent"] as string;  }
			set { ManagementObject["GroupComponent"] = value; }
		}
		
		/// <summary>
		/// <para>A member of the collection. (Inherited from CIM_Collection). This is the child hierarchical end
		/// of the relationship. It shows either the forward or reverse path to a managed element.</para>
		/// <p align="left"><b>Data type:</b> Unsigned integer (32-bit)</p>
		/// <p align="left"><b>Access type:</b> Read-only</p>
		/// </summary>
		public string PartComponent {
			get { return ManagementObject["PartComponent"] as string;  }
			set { ManagementObject["PartComponent"] = value; }
		}
		
		
		///<summary>
		/// Constructor - converts an existing Management Object to Win32_SubDirectory
		///</summary>
		public Win32_SubDirectory(System.Management.ManagementObject obj)
		{
		  ManagementObject = obj;
		}
		
		/// <summary>
		/// Returns a list of Win32_SubDirectory instances
		/// </summary>
		public static IList<Win32_SubDirectory> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			var mgmtList = new List<Win32_SubDirectory>();
			ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			scope.Connect();
			string query = "select * from Win32_SubDirectory";
			if (!string.IsNullOrEmpty(filter)) {
			  query += " where " + filter;
			}
			ObjectQuery objectQuery = new ObjectQuery(query);
			using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, objectQuery)) {
				searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				using (ManagementObjectCollection results = searcher.Get()) {
					foreach (ManagementObject obj in results) {
					  mgmtList.Add(new Win32_SubDirectory(obj));
					}
				}
			}
			return mgmtList;
		}
	}
}
