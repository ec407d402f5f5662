namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// The MSiSCSI_ManagementOperationsclass exposes methods that allow different types of utility operations on other iSCSI classes.
    /// </summary>
    public class MSiSCSI_ManagementOperations
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MSiSCSI_ManagementOperations"/> class.
        /// </summary>
        /// <param name="obj">The <see cref="ManagementObject"/> to construct the instance from.</param>
        public MSiSCSI_ManagementOperations(System.Management.ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Gets or sets underlying <see cref="ManagementObject"/>.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Gets or sets boolean active
        /// </summary>
        public bool? Active
        {
            get
            {
                return this.ManagementObject["Active"] as bool?;
            }
            set
            {
                this.ManagementObject["Active"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets string instance name
        /// </summary>
        public string InstanceName
        {
            get
            {
                return this.ManagementObject["InstanceName"] as string;
            }
            set
            {
                this.ManagementObject["InstanceName"] = value;
            }
        }

        /// <summary>
        /// Gets or sets list of instances of the <see cref="MelvoTro.root.wmi.MSiSCSI_ManagementOperations"/> class.
        /// </summary>
        /// <param name="computerName">The computer to get the instances from.</param>
        /// <param name="filter">WMI Filter like PropertyName = 'value'.</param>
        /// <param name="connectTimeout">WMI query timeout in minutes.</param>
        /// <returns>Returns a list of <see cref="MelvoTro.root.wmi.MSiSCSI_ManagementOperations"/> instances from a remote computer.</returns>
        public static System.Collections.Generic.IList<MSiSCSI_ManagementOperations> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new System.Collections.Generic.List<MSiSCSI_ManagementOperations>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string wmiQuery = "select * from MSiSCSI_ManagementOperations";
            if (!string.IsNullOrEmpty(filter))
            {
				wmiQuery += " where " + filter;
            }
            
			System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(wmiQuery);

            using (var searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (System.Management.ManagementObjectCollection results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject instance in results)
                    {
                        instances.Add(new MSiSCSI_ManagementOperations(instance));
                    }
                }
            }
             
            return instances;
        }

        /// <summary>Executes the PingIPAddress method.</summary>
        /// <param name="Address">Parameter Address of type ISCSI_IP_Address.</param>
        /// <param name="RequestCount">Parameter RequestCount of type System.Nullable{System.UInt32}.</param>
        /// <param name="RequestSize">Parameter RequestSize of type System.Nullable{System.UInt32}.</param>
        /// <param name="Timeout">Parameter Timeout of type System.Nullable{System.UInt32}.</param>
        /// <returns>Returns an <see cref="MSiSCSI_ManagementOperations.MSiSCSI_ManagementOperations_PingIPAddressReturnValue"/> containing all of the output parameters of the method.</returns>
        public MSiSCSI_ManagementOperations.MSiSCSI_ManagementOperations_PingIPAddressReturnValue PingIPAddress(MelvoTro.root.wmi.ISCSI_IP_Address Address, System.Nullable<uint> RequestCount, System.Nullable<uint> RequestSize, System.Nullable<uint> Timeout)
        {
            System.Management.ManagementBaseObject _inParams_ = this.ManagementObject.GetMethodParameters("PingIPAddress");
            _inParams_["Address"] = Address;
            _inParams_["RequestCount"] = RequestCount;
            _inParams_["RequestSize"] = RequestSize;
            _inParams_["Timeout"] = Timeout;
            return new MelvoTro.root.wmi.MSiSCSI_ManagementOperations.MSiSCSI_ManagementOperations_PingIPAddressReturnValue(this.ManagementObject.InvokeMethod("PingIPAddress", (System.Management.ManagementBaseObject)_inParams_, null));
        }
        
        /// <summary>
        /// Represents the PingIPAddress return value
        /// </summary>
        public class MSiSCSI_ManagementOperations_PingIPAddressReturnValue
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="MSiSCSI_ManagementOperations_PingIPAddressReturnValue"/> class.
            /// </summary>
            /// <param name="obj">The <see cref="ManagementBaseObject"/> to construct the instance from.</param>
            public MSiSCSI_ManagementOperations_PingIPAddressReturnValue(System.Management.ManagementBaseObject obj)
            {
                this.ManagementBaseObject = obj;
            }
            
            /// <summary>Gets or sets underlying <see cref="ManagementBaseObject"/>.</summary>
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            
            /// <summary>
            /// Gets or sets the responsesreceived value.
            /// </summary>
            public System.Nullable<uint> ResponsesReceived
            {
                get
                {
                    return this.ManagementBaseObject["ResponsesReceived"] as System.Nullable<uint>;
                }
                set
                {
                    this.ManagementBaseObject["ResponsesReceived"] = value;
                }
            }
            
            /// <summary>
            /// Gets or sets the status value.
            /// </summary>
            public System.Nullable<uint> Status
            {
                get
                {
                    return this.ManagementBaseObject["Status"] as System.Nullable<uint>;
                }
                set
                {
                    this.ManagementBaseObject["Status"] = value;
                }
            }
        }
    }
}
