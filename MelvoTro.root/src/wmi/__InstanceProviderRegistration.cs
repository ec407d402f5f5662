namespace MelvoTro.root.wmi {
	/// <summary>
	/// Used to register Instance providers
	/// </summary>
	public class __InstanceProviderRegistration {

		/// <summary>
		/// Gets or Sets the underlying ManagementObject
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		/// <summary>
		/// Gets or Sets the interactionType property value.
		/// InteractionType describes the process hosting of the provider. 0 = "Synchronous" property implies the provider is hosted together with the client in one process in a single-threaded fashion. 1 = "Asynchronous" Provider is hosted in a different process and communicates asynchronously with CIMOM. 2 = "Direct" Provider is hosted in a separate process and communicates directly with clients.
		/// </summary>
		public System.Int32? InteractionType {
			get { return ManagementObject["InteractionType"] as System.Int32?; }
			set { ManagementObject["InteractionType"] = value; }
		}

		/// <summary>
		/// Gets or Sets the provider property value.
		/// Provider corresponds to an instance of a __Win32Provider registration with the same name. Provider defines the __Namespace, DLL, and CLSID properties required by CIMOM to load this provider.
		/// </summary>
		public string provider {
			get { return ManagementObject["provider"] as string; }
			set { ManagementObject["provider"] = value; }
		}

		/// <summary>
		/// Gets or Sets the querySupportLevels property value.
		/// QuerySupportLevels indicates if and what kind of query support is provided by the provider. The following strings are appropriate for this array:
		/// "WQL:NoImplementation", "WQL:UnarySelect", "WQL:References", "WQL:Associators", "WQL:ReferenceQuery", "WQL:AssociatorQuery", "WQL:MetaQuery", "WQL:RawQuery".
		/// </summary>
		public System.String[] QuerySupportLevels {
			get { return ManagementObject["QuerySupportLevels"] as System.String[]; }
			set { ManagementObject["QuerySupportLevels"] = value; }
		}

		/// <summary>
		/// Gets or Sets the supportsBatching property value.
		/// SupportsBatching indicates the provider can handle batching of get, put, and delete operations. For a provider with BatchingSupported=TRUE, CIMOM makes only one call to the provider for instance get, instance put, and instance delete operations, independent of number of instances, rather than one call for each instance. This is more efficient for the provider and for CIMOM.
		/// </summary>
		public System.Boolean? SupportsBatching {
			get { return ManagementObject["SupportsBatching"] as System.Boolean?; }
			set { ManagementObject["SupportsBatching"] = value; }
		}

		/// <summary>
		/// Gets or Sets the supportsDelete property value.
		/// SupportsDelete indicates that Instance Provider has support for the DeleteInstance() operation. This property is not defined for other providers.	
		/// </summary>
		public System.Boolean? SupportsDelete {
			get { return ManagementObject["SupportsDelete"] as System.Boolean?; }
			set { ManagementObject["SupportsDelete"] = value; }
		}

		/// <summary>
		/// Gets or Sets the supportsEnumeration property value.
		/// SupportsEnumeration indicates that CIMOM can ask for a list of instances that the provider knows about for this class. If this is not supported, CIMOM calls the provider whenever an instance of this property becomes relevant. The provider should typically maintain a cache of these instances. CIMOM keeps track of instances it has requested through GetInstance() and can at most request another 30 instances without enumerating.
		/// </summary>
		public System.Boolean? SupportsEnumeration {
			get { return ManagementObject["SupportsEnumeration"] as System.Boolean?; }
			set { ManagementObject["SupportsEnumeration"] = value; }
		}

		/// <summary>
		/// Gets or Sets the supportsGet property value.
		/// SupportsGet indicates that Instance Provider has support for the GetObject() operation. This property is not defined for other providers.
		/// </summary>
		public System.Boolean? SupportsGet {
			get { return ManagementObject["SupportsGet"] as System.Boolean?; }
			set { ManagementObject["SupportsGet"] = value; }
		}

		/// <summary>
		/// Gets or Sets the supportsPut property value.
		/// SupportsPut indicates that Instance Provider has support for the PutObject() operation. This property is not defined for other Providers.
		/// </summary>
		public System.Boolean? SupportsPut {
			get { return ManagementObject["SupportsPut"] as System.Boolean?; }
			set { ManagementObject["SupportsPut"] = value; }
		}

		/// <summary>
		/// Gets or Sets the supportsTransactions property value.
		/// SupportsTransactions indicates if the provider supports transactions. If TRUE, all method calls (if required by the CIMOM caller) go through an IWbemTransaction Resource object. This is helpful for DMI or DDK providers.
		/// </summary>
		public System.Boolean? SupportsTransactions {
			get { return ManagementObject["SupportsTransactions"] as System.Boolean?; }
			set { ManagementObject["SupportsTransactions"] = value; }
		}

		public __InstanceProviderRegistration(System.Management.ManagementObject obj) { 
			ManagementObject = obj;
		}
		
		/// <summary>
		/// Retrieves a specific instance of the __InstanceProviderRegistration class identifier by the specified parameters from the specified system.
		///
		/// Optional name/value pairs can be supplied to retrieve a subset of __InstanceProviderRegistration instances. If name/value pair is supplied, the filter must be supplied in standard SQL format.
		///
		/// connectTimeout defaults to 20-minute timespan, but can be overridden.
		///
		/// The instances returned are the underlying ManagementObject type under the ManagementObject property.
		/// </summary>
		public static System.Collections.Generic.IList<__InstanceProviderRegistration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var retVal = new System.Collections.Generic.List<__InstanceProviderRegistration> ();
			var scope = new System.Management.ManagementScope (@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			var queryPath = "select * from __InstanceProviderRegistration";
			if (!string.IsNullOrEmpty(filter))
				queryPath += " where " + filter;

			var query = new System.Management.ObjectQuery(queryPath);

			var searcher = new System.Management.ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (System.Management.ManagementObject obj in searcher.Get())
				retVal.Add(new __InstanceProviderRegistration(obj));
			
			return retVal;
		}
	}
}
