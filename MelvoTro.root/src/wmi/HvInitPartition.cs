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
  /// Defines the HvInitPartition WMI class. <br/>
  /// Provides a managed object representation for desired WMI objects.<br/>
  /// Either select a specific instance or enumerate all of them. 
  /// </summary>
  public class HvInitPartition {  
    /// <summary> 
    /// Gets or sets the ManagementObject instance for desired object 
    /// </summary>
    public ManagementObject ManagementObject { get; set; }

		 /// <summary>PROPERTY - 'PartitionId' - Data type: uint64, read/write</summary>
		public UInt64? PartitionId { 
			get { return this.ManagementObject["PartitionId"] as UInt64?; }
			set { this.ManagementObject["PartitionId"] = value; }
		}	
		 /// <summary>PROPERTY - 'ReferenceTimeOffset' - Data type: uint64, read/write</summary>
		public UInt64? ReferenceTimeOffset { 
			get { return this.ManagementObject["ReferenceTimeOffset"] as UInt64?; }
			set { this.ManagementObject["ReferenceTimeOffset"] = value; }
		}	
		 /// <summary>PROPERTY - 'TscOffset' - Data type: uint64, read/write</summary>
		public UInt64? TscOffset { 
			get { return this.ManagementObject["TscOffset"] as UInt64?; }
			set { this.ManagementObject["TscOffset"] = value; }
		}	
		
    /// <summary>
    /// Constructor taking general-info enabled management object
    /// </summary>
    public HvInitPartition(System.Management.ManagementObject obj) {
        this.ManagementObject = obj;
    }
   
    /// <summary>
    /// Enumerate all instances for HvInitPartition. Add a filter if desired.
    /// </summary>
    public static IList<HvInitPartition> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {   
      var theInstances = new List<HvInitPartition>();

      // WMI query setup and connect
      var wmiScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
      wmiScope.Connect();

      // Set up the query
      var selectQuery = "select * from HvInitPartition";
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
        theInstances.Add(new HvInitPartition((ManagementObject)inst));
      }

      return theInstances;
    }
  }
}
