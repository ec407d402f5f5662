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
  /// Defines the WNFCallback WMI class. <br/>
  /// Provides a managed object representation for desired WMI objects.<br/>
  /// Either select a specific instance or enumerate all of them. 
  /// </summary>
  public class WNFCallback {  
    /// <summary> 
    /// Gets or sets the ManagementObject instance for desired object 
    /// </summary>
    public ManagementObject ManagementObject { get; set; }

		 /// <summary>PROPERTY - 'Callback' - Data type: uint32, read/write</summary>
		public UInt32? Callback { 
			get { return this.ManagementObject["Callback"] as UInt32?; }
			set { this.ManagementObject["Callback"] = value; }
		}	
		 /// <summary>PROPERTY - 'ChangeStamp' - Data type: uint32, read/write</summary>
		public UInt32? ChangeStamp { 
			get { return this.ManagementObject["ChangeStamp"] as UInt32?; }
			set { this.ManagementObject["ChangeStamp"] = value; }
		}	
		 /// <summary>PROPERTY - 'DeliveryFlags' - Data type: uint32, read/write</summary>
		public UInt32? DeliveryFlags { 
			get { return this.ManagementObject["DeliveryFlags"] as UInt32?; }
			set { this.ManagementObject["DeliveryFlags"] = value; }
		}	
		 /// <summary>PROPERTY - 'NameSub' - Data type: uint32, read/write</summary>
		public UInt32? NameSub { 
			get { return this.ManagementObject["NameSub"] as UInt32?; }
			set { this.ManagementObject["NameSub"] = value; }
		}	
		 /// <summary>PROPERTY - 'Return' - Data type: uint32, read/write</summary>
		public UInt32? Return { 
			get { return this.ManagementObject["Return"] as UInt32?; }
			set { this.ManagementObject["Return"] = value; }
		}	
		 /// <summary>PROPERTY - 'StateName' - Data type: uint64, read/write</summary>
		public UInt64? StateName { 
			get { return this.ManagementObject["StateName"] as UInt64?; }
			set { this.ManagementObject["StateName"] = value; }
		}	
		 /// <summary>PROPERTY - 'Subscription' - Data type: uint32, read/write</summary>
		public UInt32? Subscription { 
			get { return this.ManagementObject["Subscription"] as UInt32?; }
			set { this.ManagementObject["Subscription"] = value; }
		}	
		
    /// <summary>
    /// Constructor taking general-info enabled management object
    /// </summary>
    public WNFCallback(System.Management.ManagementObject obj) {
        this.ManagementObject = obj;
    }
   
    /// <summary>
    /// Enumerate all instances for WNFCallback. Add a filter if desired.
    /// </summary>
    public static IList<WNFCallback> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {   
      var theInstances = new List<WNFCallback>();

      // WMI query setup and connect
      var wmiScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
      wmiScope.Connect();

      // Set up the query
      var selectQuery = "select * from WNFCallback";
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
        theInstances.Add(new WNFCallback((ManagementObject)inst));
      }

      return theInstances;
    }
  }
}
