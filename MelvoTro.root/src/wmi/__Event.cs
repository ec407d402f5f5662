namespace MelvoTro.root.wmi {
	/// <summary>
	/// Defines the primitive event that is used as the superclass of all events.
	/// </summary>
	public class __Event {

		/// <summary>
		/// Gets or Sets the underlying ManagementObject
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		/// <summary>
		/// Gets or Sets the SECURITY_DESCRIPTOR property value.
		/// Security descriptor of the object.
		/// </summary>
		public System.Byte?[] SECURITY_DESCRIPTOR {
			get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["SECURITY_DESCRIPTOR"]); }
			set { ManagementObject["SECURITY_DESCRIPTOR"] = value; }
		}

		/// <summary>
		/// Gets or Sets the TIME_CREATED property value.
		/// Time the event was created in units of 100 nanoseconds since 1601.
		/// </summary>
		public System.UInt64? TIME_CREATED {
			get { return ManagementObject["TIME_CREATED"] as System.UInt64?; }
			set { ManagementObject["TIME_CREATED"] = value; }
		}

		public __Event(System.Management.ManagementObject obj) { 
			ManagementObject = obj;
		}
		
		/// <summary>
		/// Retrieves a specific instance of the __Event class identifier by the specified parameters from the specified system.
		///
		/// Optional name/value pairs can be supplied to retrieve a subset of __Event instances. If name/value pair is supplied, the filter must be supplied in standard SQL format.
		///
		/// connectTimeout defaults to 20-minute timespan, but can be overridden.
		///
		/// The instances returned are the underlying ManagementObject type under the ManagementObject property.
		/// </summary>
		public static System.Collections.Generic.IList<__Event> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var retVal = new System.Collections.Generic.List<__Event> ();
			var scope = new System.Management.ManagementScope (@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			var queryPath = "select * from __Event";
			if (!string.IsNullOrEmpty(filter))
				queryPath += " where " + filter;

			var query = new System.Management.ObjectQuery(queryPath);

			var searcher = new System.Management.ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (System.Management.ManagementObject obj in searcher.Get())
				retVal.Add(new __Event(obj));
			
			return retVal;
		}
	}
}
