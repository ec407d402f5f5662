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
  /// Defines the NlaSvcTraceCtlGuid WMI class. <br/>
  /// Provides a managed object representation for desired WMI objects.<br/>
  /// Either select a specific instance or enumerate all of them. 
  /// </summary>
  public class NlaSvcTraceCtlGuid {  
    /// <summary> 
    /// Gets or sets the ManagementObject instance for desired object 
    /// </summary>
    public ManagementObject ManagementObject { get; set; }

		 /// <summary>PROPERTY - 'Flags' - Data type: uint32, read/write</summary>
		public UInt32? Flags { 
			get { return this.ManagementObject["Flags"] as UInt32?; }
			set { this.ManagementObject["Flags"] = value; }
		}	
		
    /// <summary>
    /// Constructor taking general-info enabled management object
    /// </summary>
    public NlaSvcTraceCtlGuid(System.Management.ManagementObject obj) {
        this.ManagementObject = obj;
    }
   
    /// <summary>
    /// Enumerate all instances for NlaSvcTraceCtlGuid. Add a filter if desired.
    /// </summary>
    public static IList<NlaSvcTraceCtlGuid> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {   
      var theInstances = new List<NlaSvcTraceCtlGuid>();

      // WMI query setup and connect
      var wmiScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
      wmiScope.Connect();

      // Set up the query
      var selectQuery = "select * from NlaSvcTraceCtlGuid";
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
        theInstances.Add(new NlaSvcTraceCtlGuid((ManagementObject)inst));
      }

      return theInstances;
    }
  }
}
