namespace MelvoTro.root.wmi {
	public class __TimerNextFiring {

		/// <summary>
		/// Gets or Sets the underlying ManagementObject
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		/// <summary>
		/// Gets or Sets the nextEvent64BitTime property value.
		/// This is the time the next event is scheduled to fire
		/// </summary>
		public System.Int64? NextEvent64BitTime {
			get { return ManagementObject["NextEvent64BitTime"] as System.Int64?; }
			set { ManagementObject["NextEvent64BitTime"] = value; }
		}

		/// <summary>
		/// Gets or Sets the timerId property value.
		/// This is the unique identifier of the timer
		/// </summary>
		public string TimerId {
			get { return ManagementObject["TimerId"] as string; }
			set { ManagementObject["TimerId"] = value; }
		}

		public __TimerNextFiring(System.Management.ManagementObject obj) { 
			ManagementObject = obj;
		}
		
		/// <summary>
		/// Retrieves a specific instance of the __TimerNextFiring class identifier by the specified parameters from the specified system.
		///
		/// Optional name/value pairs can be supplied to retrieve a subset of __TimerNextFiring instances. If name/value pair is supplied, the filter must be supplied in standard SQL format.
		///
		/// connectTimeout defaults to 20-minute timespan, but can be overridden.
		///
		/// The instances returned are the underlying ManagementObject type under the ManagementObject property.
		/// </summary>
		public static System.Collections.Generic.IList<__TimerNextFiring> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var retVal = new System.Collections.Generic.List<__TimerNextFiring> ();
			var scope = new System.Management.ManagementScope (@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			var queryPath = "select * from __TimerNextFiring";
			if (!string.IsNullOrEmpty(filter))
				queryPath += " where " + filter;

			var query = new System.Management.ObjectQuery(queryPath);

			using (var searcher = new System.Management.ManagementObjectSearcher(scope, query)) {
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

				using (var results = searcher.Get())
					foreach (System.Management.ManagementObject obj in results)
						retVal.Add(new __TimerNextFiring(obj));
			}
			
			return retVal;
		}
	}
}
