namespace MelvoTro.root.wmi {
	/// <summary>
	/// Defines the binding of an event consumer with its set of event filters.
	/// </summary>
	public class __FilterToConsumerBinding {

		/// <summary>
		/// Gets or Sets the underlying ManagementObject
		/// </summary>
		public System.Management.ManagementObject ManagementObject { get; set; }

		/// <summary>
		/// Gets or Sets the consumer property value.
		/// Event consumer that is associated with the event filter.
		/// </summary>
		public string Consumer {
			get { return ManagementObject["Consumer"] as string; }
			set { ManagementObject["Consumer"] = value; }
		}

		/// <summary>
		/// Gets or Sets the creatorSID property value.
		/// SID of creator process - WMI handles this.
		/// </summary>
		public System.Byte?[] CreatorSID {
			get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["CreatorSID"]); }
			set { ManagementObject["CreatorSID"] = value; }
		}

		/// <summary>
		/// Gets or Sets the deliverSynchronously property value.
		/// Boolean that indicates whether WMI calls the IWbemUnBoundObjectSink::IndicateToConsumer synchronously and in sequence instead of using a separate thread that enables non-synchronized notification.
		/// </summary>
		public System.Boolean? DeliverSynchronously {
			get { return ManagementObject["DeliverSynchronously"] as System.Boolean?; }
			set { ManagementObject["DeliverSynchronously"] = value; }
		}

		/// <summary>
		/// Gets or Sets the deliveryQoS property value.
		/// Defines the notification delivery policy. The following values are supported: 
		///     0 - Best effort, courtesy same as "FastDelivery". 
		///     1 - Guaranteed courtesy, guarantees all notifications with IndicateToConsumer. 
		///     2 - ExactlyOnce, a 2-phase commit.
		/// </summary>
		public System.UInt32? DeliveryQoS {
			get { return ManagementObject["DeliveryQoS"] as System.UInt32?; }
			set { ManagementObject["DeliveryQoS"] = value; }
		}

		/// <summary>
		/// Gets or Sets the Filter property value.
		/// Event filter that is linked to the event consumer. Evaluation of a binding occurs when the filter running in response to firing condition — indicating a positive state — passes the event to an object known and active as an event provider. The event provider in turn delivers the event to the associated event consumer.
		/// </summary>
		public string Filter {
			get { return ManagementObject["Filter"] as string; }
			set { ManagementObject["Filter"] = value; }
		}

		/// <summary>
		/// Gets or Sets the maintainSecurityContext property value.
		/// Boolean that indicates whether WMI gets an “agreed upon” level of security information related to the underlying control transmission from the event forwarding object to it. 
		/// </summary>
		public System.Boolean? MaintainSecurityContext {
			get { return ManagementObject["MaintainSecurityContext"] as System.Boolean?; }
			set { ManagementObject["MaintainSecurityContext"] = value; }
		}

		/// <summary>
		/// Gets or Sets the slowDownProviders property value.
		/// Boolean that determines whether event providers are to be slowed down in the event of an overflow of events coming from one or more providers.
		/// </summary>
		public System.Boolean? SlowDownProviders {
			get { return ManagementObject["SlowDownProviders"] as System.Boolean?; }
			set { ManagementObject["SlowDownProviders"] = value; }
		}

		public __FilterToConsumerBinding(System.Management.ManagementObject obj) { 
			ManagementObject = obj;
		}
		
		/// <summary>
		/// Retrieves a specific instance of the __FilterToConsumerBinding class identifier by the specified parameters from the specified system.
		///
		/// Optional name/value pairs can be supplied to retrieve a subset of __FilterToConsumerBinding instances. If name/value pair is supplied, the filter must be supplied in standard SQL format.
		///
		/// connectTimeout defaults to 20-minute timespan, but can be overridden.
		///
		/// The instances returned are the underlying ManagementObject type under the ManagementObject property.
		/// </summary>
		public static System.Collections.Generic.IList<__FilterToConsumerBinding> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			var retVal = new System.Collections.Generic.List<__FilterToConsumerBinding> ();
			var scope = new System.Management.ManagementScope (@"\\" + computerName + @"\Root\WMI");
			scope.Connect();
			var queryPath = "select * from __FilterToConsumerBinding";
			if (!string.IsNullOrEmpty(filter))
				queryPath += " where " + filter;

			var query = new System.Management.ObjectQuery(queryPath);

			var searcher = new System.Management.ManagementObjectSearcher(scope, query);
			searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

			foreach (System.Management.ManagementObject obj in searcher.Get())
				retVal.Add(new __FilterToConsumerBinding(obj));
			
			return retVal;
		}
	}
}
