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
  /// Defines the HvRealModeInterrupt WMI class. <br/>
  /// Provides a managed object representation for desired WMI objects.<br/>
  /// Either select a specific instance or enumerate all of them. 
  /// </summary>
  public class HvRealModeInterrupt {  
    /// <summary> 
    /// Gets or sets the ManagementObject instance for desired object 
    /// </summary>
    public ManagementObject ManagementObject { get; set; }

		 /// <summary>PROPERTY - 'GuestRip' - Data type: uint64, read/write</summary>
		public UInt64? GuestRip { 
			get { return this.ManagementObject["GuestRip"] as UInt64?; }
			set { this.ManagementObject["GuestRip"] = value; }
		}	
		
    /// <summary>
    /// Constructor taking general-info enabled management object
    /// </summary>
    public HvRealModeInterrupt(System.Management.ManagementObject obj) {
        this.ManagementObject = obj;
    }
   
    /// <summary>
    /// Enumerate all instances for HvRealModeInterrupt. Add a filter if desired.
    /// </summary>
    public static IList<HvRealModeInterrupt> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {   
      var theInstances = new List<HvRealModeInterrupt>();

      // WMI query setup and connect
      var wmiScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
      wmiScope.Connect();

      // Set up the query
      var selectQuery = "select * from HvRealModeInterrupt";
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
        theInstances.Add(new HvRealModeInterrupt((ManagementObject)inst));
      }

      return theInstances;
    }
  }
}
