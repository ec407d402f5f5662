namespace MelvoTro.root.wmi {
	/// <summary>
	/// Defines an event filter object.
	/// </summary>
	public class __EventFilter {

		/// <summary>
		/// Gets or Sets the underlying ManagementObject
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		/// <summary>
		/// Gets or Sets the creatorSID property value.
		/// Contains the security identifier (SID) of the process that creates the event filter so that WMI can perform security checks before activating event filters.
		/// </summary>
		public System.Byte?[] CreatorSID {
			get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["CreatorSID"]); }
			set { ManagementObject["CreatorSID"] = value; }
		}

		/// <summary>
		/// Gets or Sets the eventAccess property value.
		/// String value that specifies the event level at which the filter operates, for example one of the following: FULL, READ_ONLY, NONE, REWRITE.
		///     FULL enables management applications to perform the following operations: EnumerateInstances, GetObject, ExecNotificationQuery, ExecQuery
		///     READ_ONLY enables management applications to perform the following operations: EnumerateInstances, GetObject, ExecQuery
		///     REWRITE enables management applications to perform the same operations as READ_ONLY and causes WMI to obtain a security description of the __SecurityDescriptor from NT
		///     NONE enables management applications to request WMI provider objects but NONE prevents the following operations: CreateInstance,DeleteClass, DeleteInstance, ExecMethod, PutClass, PutInstance, ExecTransactions, AdvancedQuery
		/// You can combine the REWRITE value with FULL, READ_ONLY, or NONE.
		/// </summary>
		public string EventAccess {
			get { return ManagementObject["EventAccess"] as string; }
			set { ManagementObject["EventAccess"] = value; }
		}

		/// <summary>
		/// Gets or Sets the eventNamespace property value.
		/// Namespace to use for event arrival checking. This is a fully qualified WMI namespace path from the root. for example, "root/cimv2".
		/// </summary>
		public string EventNamespace {
			get { return ManagementObject["EventNamespace"] as string; }
			set { ManagementObject["EventNamespace"] = value; }
		}

		/// <summary>
		/// Gets or Sets the name property value.
		/// Uniquely identifies an event filter in the namespace.
		/// </summary>
		public string Name {
			get { return ManagementObject["Name"] as string; }
			set { ManagementObject["Name"] = value; }
		}

		/// <summary>
		/// Gets or Sets the query property value.
		/// Query text that specifies which events to examine.
		/// </summary>
		public string Query {
			get { return ManagementObject["Query"] as string; }
			set { ManagementObject["Query"] = value; }
		}

		/// <summary>
		/// Gets or Sets the queryLanguage property value.
		/// String value that specifies the language that you can use to query the event. The default is, and currently only WQL is supportd.
		/// </summary>
		public string QueryLanguage {
			get { return ManagementObject["QueryLanguage"] as string; }
			set { ManagementObject["QueryLanguage"] = value; }
		}

		public __EventFilter(System.Management.ManagementObject obj) { 
			ManagementObject = obj;
		}
		
		/// <summary>
		/// Retrieves a specific instance of the __EventFilter class identifier by the specified parameters from the specified system.
		///
		/// Optional name/value pairs can be supplied to retrieve a subset of __EventFilter instances. If name/value pair is supplied, the filter must be supplied in standard SQL format.
		///
		/// connectTimeout defaults to 20-minute timespan, but can be overridden.
		///
		/// The instances returned are the underlying ManagementObject type under the ManagementObject property.
		/// </summary>
		public static System.Collections.Generic.IList<__EventFilter> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var retVal = new System.Collections.Generic.List<__EventFilter> ();
			var scope = new System.Management.ManagementScope (@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			var queryPath = "select * from __EventFilter";
			if (!string.IsNullOrEmpty(filter))
				queryPath += " where " + filter;

			var query = new System.Management.ObjectQuery(queryPath);

			var searcher = new System.Management.ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (System.Management.ManagementObject obj in searcher.Get())
				retVal.Add(new __EventFilter(obj));
			
			return retVal;
		}
	}
}
