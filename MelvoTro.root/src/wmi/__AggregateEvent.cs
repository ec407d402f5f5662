namespace MelvoTro.root.wmi {
	/// <summary>
	/// Defines all events that are aggregations or summarizations of events.
	/// </summary>
	public class __AggregateEvent {

		/// <summary>
		/// Gets or Sets the underlying ManagementObject
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		/// <summary>
		/// Gets or Sets the numberOfEvents property value.
		/// Number of events summarized by this event
		/// </summary>
		public System.UInt32? NumberOfEvents {
			get { return ManagementObject["NumberOfEvents"] as System.UInt32?; }
			set { ManagementObject["NumberOfEvents"] = value; }
		}

		/// <summary>
		/// Gets or Sets the representative property value.
		/// Event object that is representative of the others described by this aggregate event object. This typically is a lead object that precedes other objects that you are to see subsequent to this object.
		/// </summary>
		public object Representative {
			get { return ManagementObject["Representative"]; }
			set { ManagementObject["Representative"] = value; }
		}

		public __AggregateEvent(System.Management.ManagementObject obj) { 
			ManagementObject = obj;
		}
		
		/// <summary>
		/// Retrieves a specific instance of the __AggregateEvent class identifier by the specified parameters from the specified system.
		///
		/// Optional name/value pairs can be supplied to retrieve a subset of __AggregateEvent instances. If name/value pair is supplied, the filter must be supplied in standard SQL format.
		///
		/// connectTimeout defaults to 20-minute timespan, but can be overridden.
		///
		/// The instances returned are the underlying ManagementObject type under the ManagementObject property.
		/// </summary>
		public static System.Collections.Generic.IList<__AggregateEvent> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var retVal = new System.Collections.Generic.List<__AggregateEvent> ();
			var scope = new System.Management.ManagementScope (@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			var queryPath = "select * from __AggregateEvent";
			if (!string.IsNullOrEmpty(filter))
				queryPath += " where " + filter;

			var query = new System.Management.ObjectQuery(queryPath);

			var searcher = new System.Management.ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (System.Management.ManagementObject obj in searcher.Get())
				retVal.Add(new __AggregateEvent(obj));
			
			return retVal;
		}
	}
}
