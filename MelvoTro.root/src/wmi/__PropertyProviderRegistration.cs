namespace MelvoTro.root.wmi {
	/// <summary>
	/// Used to register Property providers
	/// </summary>
	public class __PropertyProviderRegistration {

		/// <summary>
		/// Gets or Sets the underlying ManagementObject
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		/// <summary>
		/// Gets or Sets the provider property value.
		/// Provider corresponds to an instance of a __Win32Provider registration with the same name. Provider defines the __Namespace, DLL, and CLSID properties required by CIMOM to load this provider.
		/// </summary>
		public string provider {
			get { return ManagementObject["provider"] as string; }
			set { ManagementObject["provider"] = value; }
		}

		/// <summary>
		/// Gets or Sets the supportsGet property value.
		/// Indicates that the property provider supports Get.
		/// </summary>
		public System.Boolean? SupportsGet {
			get { return ManagementObject["SupportsGet"] as System.Boolean?; }
			set { ManagementObject["SupportsGet"] = value; }
		}

		/// <summary>
		/// Gets or Sets the supportsPut property value.
		/// Indicates that the provider supports Put.
		/// </summary>
		public System.Boolean? SupportsPut {
			get { return ManagementObject["SupportsPut"] as System.Boolean?; }
			set { ManagementObject["SupportsPut"] = value; }
		}

		public __PropertyProviderRegistration(System.Management.ManagementObject obj) { 
			ManagementObject = obj;
		}
		
		/// <summary>
		/// Retrieves a specific instance of the __PropertyProviderRegistration class identifier by the specified parameters from the specified system.
		///
		/// Optional name/value pairs can be supplied to retrieve a subset of __PropertyProviderRegistration instances. If name/value pair is supplied, the filter must be supplied in standard SQL format.
		///
		/// connectTimeout defaults to 20-minute timespan, but can be overridden.
		///
		/// The instances returned are the underlying ManagementObject type under the ManagementObject property.
		/// </summary>
		public static System.Collections.Generic.IList<__PropertyProviderRegistration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var retVal = new System.Collections.Generic.List<__PropertyProviderRegistration> ();
			var scope = new System.Management.ManagementScope (@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			var queryPath = "select * from __PropertyProviderRegistration";
			if (!string.IsNullOrEmpty(filter))
				queryPath += " where " + filter;

			var query = new System.Management.ObjectQuery(queryPath);

			using (var searcher = new System.Management.ManagementObjectSearcher(scope, query)) {
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

				using (var results = searcher.Get())
					foreach (System.Management.ManagementObject obj in results)
						retVal.Add(new __PropertyProviderRegistration(obj));
			}
			
			return retVal;
		}
	}
}
