namespace MelvoTro.root.wmi
{
  // Must also add 'using System.Management;' to your calling code
  // Must have General Info object on already enumerated Instance

  #region Using Directives
  using System;
  using System.Management;
  using System.Collections.Generic;
  #endregion

  /// <summary>
  /// Defines the WMPNsCfgGuid WMI class. <br/>
  /// Provides a managed object representation for desired WMI objects.<br/>
  /// Either select a specific instance or enumerate all of them. 
  /// </summary>
  public class WMPNsCfgGuid {  
    /// <summary> 
    /// Gets or sets the ManagementObject instance for desired object 
    /// </summary>
    public ManagementObject ManagementObject { get; set; }

		 /// <summary>PROPERTY - 'Flags' - Data type: uint32, read/write</summary>
		public UInt32? Flags { 
			get { return this.ManagementObject["Flags"] as UInt32?; }
			set { this.ManagementObject["Flags"] = value; }
		}	
		 /// <summary>PROPERTY - 'Level' - Data type: uint32, read/write</summary>
		public UInt32? Level { 
			get { return this.ManagementObject["Level"] as UInt32?; }
			set { this.ManagementObject["Level"] = value; }
		}	
		
    /// <summary>
    /// Constructor taking general-info enabled management object
    /// </summary>
    public WMPNsCfgGuid(System.Management.ManagementObject obj) {
        this.ManagementObject = obj;
    }
   
    /// <summary>
    /// Enumerate all instances for WMPNsCfgGuid. Add a filter if desired.
    /// </summary>
    public static IList<WMPNsCfgGuid> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {   
      var theInstances = new List<WMPNsCfgGuid>();

      // WMI query setup and connect
      var wmiScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
      wmiScope.Connect();

      // Set up the query
      var selectQuery = "select * from WMPNsCfgGuid";
      if (!string.IsNullOrEmpty(filter)) {
        selectQuery = selectQuery + " where " + filter;
      }
      var wmiObject = new ObjectQuery(selectQuery);

      // Put together the WMI searcher
      var wmiSearcher = new ManagementObjectSearcher(wmiScope, wmiObject);
      wmiSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

      // Enumerate all matches
      foreach (var inst in wmiSearcher.Get())
      {
        theInstances.Add(new WMPNsCfgGuid((ManagementObject)inst));
      }

      return theInstances;
    }
  }
}
