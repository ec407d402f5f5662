namespace MelvoTro.root.wmi {
	/// <summary>
	/// Used to register Class and Map providers with CIMOM
	/// </summary>
	public class __ClassProviderRegistration {

		/// <summary>
		/// Gets or Sets the underlying ManagementObject
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		/// <summary>
		/// Gets or Sets the cacheRefreshInterval property value.
		/// CacheRefreshInterval identifies the time interval between two requests from CIMOM for a complete class enumeration from a provider. This only has meaning if the provider is a class provider.
		/// </summary>
		public System.DateTime? CacheRefreshInterval {
			get { return (ManagementObject["CacheRefreshInterval"] != null) ? System.DateTime.MinValue.Add(System.Management.ManagementDateTimeConverter.ToTimeSpan(ManagementObject["CacheRefreshInterval"] as string)) as System.DateTime? : null; }
			set { ManagementObject["CacheRefreshInterval"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfTimeInterval(value.Value - System.DateTime.MinValue) : null; }
		}

		/// <summary>
		/// Gets or Sets the interactionType property value.
		/// InteractionType describes the process hosting of the provider. 0 = "Synchronous" property implies the provider is hosted together with the client in one process in a single-threaded fashion. 1 = "Asynchronous" Provider is hosted in a different process and communicates asynchronously with CIMOM. 2 = "Direct" Provider is hosted in a separate process and communicates directly with clients.
		/// </summary>
		public System.Int32? InteractionType {
			get { return ManagementObject["InteractionType"] as System.Int32?; }
			set { ManagementObject["InteractionType"] = value; }
		}

		/// <summary>
		/// Gets or Sets the perUserSchema property value.
		/// PerUserSchema indicates this provider serves multiple perUser schemas in addition to queried Namespace. This allows for dynamic creation of namespaces at runtime.
		/// </summary>
		public System.Boolean? PerUserSchema {
			get { return ManagementObject["PerUserSchema"] as System.Boolean?; }
			set { ManagementObject["PerUserSchema"] = value; }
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
		/// Gets or Sets the referencedSetQueries property value.
		/// If a dynamic provider does not understand references() or associators() queries natively, and it cannot ask CIMOM for an efficient interpretation of these queries, CIMOM can ask the provider which instances the query contains and then apply its own references() or associators() filters. This property should have an array of subqueries that return the appropriate instance set. These subqueries do not support references() and associators() queries, but CIMOM takes care of that.
		/// </summary>
		public System.String[] ReferencedSetQueries {
			get { return ManagementObject["ReferencedSetQueries"] as System.String[]; }
			set { ManagementObject["ReferencedSetQueries"] = value; }
		}

		/// <summary>
		/// Gets or Sets the resultSetQueries property value.
		/// If a dynamic provider does not understand references() and associators() queries natively, and it cannot ask CIMOM to interpret these queries, CIMOM can interpret them itself and generate appropriate result sets. CIMOM uses all queries in the referencedSetQueries() property to get one or more instances and works out the result set for references() and associators() queries based on those instances. However, if the provider is able to understand these queries to some extent, the request from CIMOM can be converted to a simpler request by the provider. The value for this property is an array of subqueries. References() queries should be mapped to the syntax "select * from <class> where <AssociatedEndpointApparantProperty> = assocClass.<PropertyName>" or "select * from <className> where <2EndpointApparantProperty> = assocClass.<2PropertyName> and <1EndpointApparantProperty> = assocClass.<1PropertyName>".
		///
		/// For associators() queries, first determine the result class, then map to the syntax "select * from <resultClass> where <2EndpointApparantProperty> = assocClass.<2PropertyName> and <1EndpointApparantProperty> = assocClass.<1PropertyName>". CIMOM generates appropriate mapped references() or references() queries and uses the results as needed.
		/// </summary>
		public System.String[] ResultSetQueries {
			get { return ManagementObject["ResultSetQueries"] as System.String[]; }
			set { ManagementObject["ResultSetQueries"] = value; }
		}

		/// <summary>
		/// Gets or Sets the reSynchroniseOnNamespaceOpen property value.
		/// If further class creations and modifications are invisible to this namespace, then this should be set to TRUE (ie old namespace handles do not see new updates). For greatest efficiency, it should be TRUE if possible.
		/// </summary>
		public System.Boolean? ReSynchroniseOnNamespaceOpen {
			get { return ManagementObject["ReSynchroniseOnNamespaceOpen"] as System.Boolean?; }
			set { ManagementObject["ReSynchroniseOnNamespaceOpen"] = value; }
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
		/// SupportsGet Indicates that an Instance Provider supports the GetObject() operation. This property is not defined for other providers.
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

		/// <summary>
		/// Gets or Sets the unsupportedQueries property value.
		/// For a class provider or instance set provider, at a certain point of time there may be some clients with plain enumeration queries and some clients with complex queries (like a queryHS() type query). For these providers, the binding query reaching the provider is determined by the complex queries the provider has given up on, or supports in queryHS(). So, the current plain enumeration query referenced by the query resolution state machine might be different from the original query a client might have given.
		/// </summary>
		public System.String[] UnsupportedQueries {
			get { return ManagementObject["UnsupportedQueries"] as System.String[]; }
			set { ManagementObject["UnsupportedQueries"] = value; }
		}

		/// <summary>
		/// Gets or Sets the version property value.
		/// Provider major version Version can be used together with CIMOM versioning to flexibly support provider versions. The value of this property is the major version of CIMOM client interface supported by the provider.
		/// </summary>
		public System.UInt32? Version {
			get { return ManagementObject["Version"] as System.UInt32?; }
			set { ManagementObject["Version"] = value; }
		}

		public __ClassProviderRegistration(System.Management.ManagementObject obj) { 
			ManagementObject = obj;
		}
		
		/// <summary>
		/// Retrieves a specific instance of the __ClassProviderRegistration class identifier by the specified parameters from the specified system.
		///
		/// Optional name/value pairs can be supplied to retrieve a subset of __ClassProviderRegistration instances. If name/value pair is supplied, the filter must be supplied in standard SQL format.
		///
		/// connectTimeout defaults to 20-minute timespan, but can be overridden.
		///
		/// The instances returned are the underlying ManagementObject type under the ManagementObject property.
		/// </summary>
		public static System.Collections.Generic.IList<__ClassProviderRegistration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var retVal = new System.Collections.Generic.List<__ClassProviderRegistration> ();
			var scope = new System.Management.ManagementScope (@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			var queryPath = "select * from __ClassProviderRegistration";
			if (!string.IsNullOrEmpty(filter))
				queryPath += " where " + filter;

			var query = new System.Management.ObjectQuery(queryPath);

			using (var searcher = new System.Management.ManagementObjectSearcher(scope, query)) {
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

				using (var results = searcher.Get())
					foreach (System.Management.ManagementObject obj in results)
						retVal.Add(new __ClassProviderRegistration(obj));
			}
			
			return retVal;
		}
	}
}
