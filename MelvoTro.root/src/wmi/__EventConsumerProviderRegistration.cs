namespace MelvoTro.root.wmi {
	public class __EventConsumerProviderRegistration {

		/// <summary>
		/// Gets or Sets the underlying ManagementObject
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		/// <summary>
		/// Gets or Sets the consumerClassNames property value.
		/// __EventConsumer subclass names that this provider will support delivery to.
		/// </summary>
		public System.String[] ConsumerClassNames {
			get { return ManagementObject["ConsumerClassNames"] as System.String[]; }
			set { ManagementObject["ConsumerClassNames"] = value; }
		}

		/// <summary>
		/// Gets or Sets the provider property value.
		/// Registration record for this particular event consumer provider.
		/// </summary>
		public string provider {
			get { return ManagementObject["provider"] as string; }
			set { ManagementObject["provider"] = value; }
		}

		public __EventConsumerProviderRegistration(System.Management.ManagementObject obj) { 
			ManagementObject = obj;
		}
		
		/// <summary>
		/// Retrieves a specific instance of the __EventConsumerProviderRegistration class identifier by the specified parameters from the specified system.
		///
		/// Optional name/value pairs can be supplied to retrieve a subset of __EventConsumerProviderRegistration instances. If name/value pair is supplied, the filter must be supplied in standard SQL format.
		///
		/// connectTimeout defaults to 20-minute timespan, but can be overridden.
		///
		/// The instances returned are the underlying ManagementObject type under the ManagementObject property.
		/// </summary>
		public static System.Collections.Generic.IList<__EventConsumerProviderRegistration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var retVal = new System.Collections.Generic.List<__EventConsumerProviderRegistration> ();
			var scope = new System.Management.ManagementScope (@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			var queryPath = "select * from __EventConsumerProviderRegistration";
			if (!string.IsNullOrEmpty(filter))
				queryPath += " where " + filter;

			var query = new System.Management.ObjectQuery(queryPath);

			var searcher = new System.Management.ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (System.Management.ManagementObject obj in searcher.Get())
				retVal.Add(new __EventConsumerProviderRegistration(obj));
			
			return retVal;
		}
	}
}
