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
  /// Defines the HvPpmProcessorPerfStateChange WMI class. <br/>
  /// Provides a managed object representation for desired WMI objects.<br/>
  /// Either select a specific instance or enumerate all of them. 
  /// </summary>
  public class HvPpmProcessorPerfStateChange {  
    /// <summary> 
    /// Gets or sets the ManagementObject instance for desired object 
    /// </summary>
    public ManagementObject ManagementObject { get; set; }

		 /// <summary>PROPERTY - 'CurrentPercentageOfMaxFrequency' - Data type: uint64, read/write</summary>
		public UInt64? CurrentPercentageOfMaxFrequency { 
			get { return this.ManagementObject["CurrentPercentageOfMaxFrequency"] as UInt64?; }
			set { this.ManagementObject["CurrentPercentageOfMaxFrequency"] = value; }
		}	
		 /// <summary>PROPERTY - 'Currentstate' - Data type: uint64, read/write</summary>
		public UInt64? Currentstate { 
			get { return this.ManagementObject["Currentstate"] as UInt64?; }
			set { this.ManagementObject["Currentstate"] = value; }
		}	
		 /// <summary>PROPERTY - 'DomainId' - Data type: uint64, read/write</summary>
		public UInt64? DomainId { 
			get { return this.ManagementObject["DomainId"] as UInt64?; }
			set { this.ManagementObject["DomainId"] = value; }
		}	
		 /// <summary>PROPERTY - 'LpIndex' - Data type: uint64, read/write</summary>
		public UInt64? LpIndex { 
			get { return this.ManagementObject["LpIndex"] as UInt64?; }
			set { this.ManagementObject["LpIndex"] = value; }
		}	
		 /// <summary>PROPERTY - 'PerfCheckTime' - Data type: uint64, read/write</summary>
		public UInt64? PerfCheckTime { 
			get { return this.ManagementObject["PerfCheckTime"] as UInt64?; }
			set { this.ManagementObject["PerfCheckTime"] = value; }
		}	
		 /// <summary>PROPERTY - 'TargetPercentageOfMaxFrequency' - Data type: uint64, read/write</summary>
		public UInt64? TargetPercentageOfMaxFrequency { 
			get { return this.ManagementObject["TargetPercentageOfMaxFrequency"] as UInt64?; }
			set { this.ManagementObject["TargetPercentageOfMaxFrequency"] = value; }
		}	
		
    /// <summary>
    /// Constructor taking general-info enabled management object
    /// </summary>
    public HvPpmProcessorPerfStateChange(System.Management.ManagementObject obj) {
        this.ManagementObject = obj;
    }
   
    /// <summary>
    /// Enumerate all instances for HvPpmProcessorPerfStateChange. Add a filter if desired.
    /// </summary>
    public static IList<HvPpmProcessorPerfStateChange> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {   
      var theInstances = new List<HvPpmProcessorPerfStateChange>();

      // WMI query setup and connect
      var wmiScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
      wmiScope.Connect();

      // Set up the query
      var selectQuery = "select * from HvPpmProcessorPerfStateChange";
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
        theInstances.Add(new HvPpmProcessorPerfStateChange((ManagementObject)inst));
      }

      return theInstances;
    }
  }
}
