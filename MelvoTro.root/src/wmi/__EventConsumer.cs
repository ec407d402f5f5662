namespace MelvoTro.root.wmi {
	public class __EventConsumer {

		/// <summary>
		/// Gets or Sets the underlying ManagementObject
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		/// <summary>
		/// Gets or Sets the creatorSID property value.
		/// SID of the event consumer creator – WMI maintains this.
		/// </summary>
		public System.Byte?[] CreatorSID {
			get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["CreatorSID"]); }
			set { ManagementObject["CreatorSID"] = value; }
		}

		/// <summary>
		/// Gets or Sets the machineName property value.
		/// Identifies the name of the machine on which the event consumer delivers a temporary subscription. 
		/// </summary>
		public string MachineName {
			get { return ManagementObject["MachineName"] as string; }
			set { ManagementObject["MachineName"] = value; }
		}

		/// <summary>
		/// Gets or Sets the maximumQueueSize property value.
		/// Sets the maximum number of events that the event consumer can have queued at a particular time in the event of a temporary subscription.
		/// </summary>
		public System.UInt32? MaximumQueueSize {
			get { return ManagementObject["MaximumQueueSize"] as System.UInt32?; }
			set { ManagementObject["MaximumQueueSize"] = value; }
		}

		public __EventConsumer(System.Management.ManagementObject obj) { 
			ManagementObject = obj;
		}
		
		/// <summary>
		/// Retrieves a specific instance of the __EventConsumer class identifier by the specified parameters from the specified system.
		///
		/// Optional name/value pairs can be supplied to retrieve a subset of __EventConsumer instances. If name/value pair is supplied, the filter must be supplied in standard SQL format.
		///
		/// connectTimeout defaults to 20-minute timespan, but can be overridden.
		///
		/// The instances returned are the underlying ManagementObject type under the ManagementObject property.
		/// </summary>
		public static System.Collections.Generic.IList<__EventConsumer> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var retVal = new System.Collections.Generic.List<__EventConsumer> ();
			var scope = new System.Management.ManagementScope (@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			var queryPath = "select * from __EventConsumer";
			if (!string.IsNullOrEmpty(filter))
				queryPath += " where " + filter;

			var query = new System.Management.ObjectQuery(queryPath);

			var searcher = new System.Management.ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (System.Management.ManagementObject obj in searcher.Get())
				retVal.Add(new __EventConsumer(obj));
			
			return retVal;
		}
	}
}
