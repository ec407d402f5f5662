namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// The MS_SM_ScsiInformationMethodsclass contains methods using this class.
    /// </summary>
    public class MS_SM_ScsiInformationMethods
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MS_SM_ScsiInformationMethods"/> class.
        /// </summary>
        /// <param name="obj">The <see cref="ManagementObject"/> to construct the instance from.</param>
        public MS_SM_ScsiInformationMethods(System.Management.ManagementObject obj)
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
        /// Gets or sets list of instances of the <see cref="MelvoTro.root.wmi.MS_SM_ScsiInformationMethods"/> class.
        /// </summary>
        /// <param name="computerName">The computer to get the instances from.</param>
        /// <param name="filter">WMI Filter like PropertyName = 'value'.</param>
        /// <param name="connectTimeout">WMI query timeout in minutes.</param>
        /// <returns>Returns a list of <see cref="MelvoTro.root.wmi.MS_SM_ScsiInformationMethods"/> instances from a remote computer.</returns>
        public static System.Collections.Generic.IList<MS_SM_ScsiInformationMethods> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new System.Collections.Generic.List<MS_SM_ScsiInformationMethods>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string wmiQuery = "select * from MS_SM_ScsiInformationMethods";
            if (!string.IsNullOrEmpty(filter))
            {
				wmiQuery += " where " + filter;
            }
            
			System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(wmiQuery);

            var searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject instance in searcher.Get())
            {
                instances.Add(new MS_SM_ScsiInformationMethods(instance));
            }
             
            return instances;
        }

        /// <summary>Executes the SM_ScsiInquiry method.</summary>
        /// <param name="Cdb">Parameter Cdb of type System.Byte[].</param>
        /// <param name="DiscoveredPortWWN">Parameter DiscoveredPortWWN of type System.Byte[].</param>
        /// <param name="DomainPortWWN">Parameter DomainPortWWN of type System.Byte[].</param>
        /// <param name="HbaPortWWN">Parameter HbaPortWWN of type System.Byte[].</param>
        /// <param name="InRespBufferMaxSize">Parameter InRespBufferMaxSize of type System.Nullable{System.UInt32}.</param>
        /// <param name="InSenseBufferMaxSize">Parameter InSenseBufferMaxSize of type System.Nullable{System.UInt32}.</param>
        /// <param name="SmhbaLUN">Parameter SmhbaLUN of type System.Nullable{System.UInt64}.</param>
        /// <returns>Returns an <see cref="MS_SM_ScsiInformationMethods.MS_SM_ScsiInformationMethods_SM_ScsiInquiryReturnValue"/> containing all of the output parameters of the method.</returns>
        public MS_SM_ScsiInformationMethods.MS_SM_ScsiInformationMethods_SM_ScsiInquiryReturnValue SM_ScsiInquiry(byte[] Cdb, byte[] DiscoveredPortWWN, byte[] DomainPortWWN, byte[] HbaPortWWN, System.Nullable<uint> InRespBufferMaxSize, System.Nullable<uint> InSenseBufferMaxSize, System.Nullable<ulong> SmhbaLUN)
        {
            System.Management.ManagementBaseObject _inParams_ = this.ManagementObject.GetMethodParameters("SM_ScsiInquiry");
            _inParams_["Cdb"] = Cdb;
            _inParams_["DiscoveredPortWWN"] = DiscoveredPortWWN;
            _inParams_["DomainPortWWN"] = DomainPortWWN;
            _inParams_["HbaPortWWN"] = HbaPortWWN;
            _inParams_["InRespBufferMaxSize"] = InRespBufferMaxSize;
            _inParams_["InSenseBufferMaxSize"] = InSenseBufferMaxSize;
            _inParams_["SmhbaLUN"] = SmhbaLUN;
            return new MelvoTro.root.wmi.MS_SM_ScsiInformationMethods.MS_SM_ScsiInformationMethods_SM_ScsiInquiryReturnValue(this.ManagementObject.InvokeMethod("SM_ScsiInquiry", (System.Management.ManagementBaseObject)_inParams_, null));
        }
        
        /// <summary>Executes the SM_ScsiReportLuns method.</summary>
        /// <param name="Cdb">Parameter Cdb of type System.Byte[].</param>
        /// <param name="DiscoveredPortWWN">Parameter DiscoveredPortWWN of type System.Byte[].</param>
        /// <param name="DomainPortWWN">Parameter DomainPortWWN of type System.Byte[].</param>
        /// <param name="HbaPortWWN">Parameter HbaPortWWN of type System.Byte[].</param>
        /// <param name="InRespBufferMaxSize">Parameter InRespBufferMaxSize of type System.Nullable{System.UInt32}.</param>
        /// <param name="InSenseBufferMaxSize">Parameter InSenseBufferMaxSize of type System.Nullable{System.UInt32}.</param>
        /// <returns>Returns an <see cref="MS_SM_ScsiInformationMethods.MS_SM_ScsiInformationMethods_SM_ScsiReportLunsReturnValue"/> containing all of the output parameters of the method.</returns>
        public MS_SM_ScsiInformationMethods.MS_SM_ScsiInformationMethods_SM_ScsiReportLunsReturnValue SM_ScsiReportLuns(byte[] Cdb, byte[] DiscoveredPortWWN, byte[] DomainPortWWN, byte[] HbaPortWWN, System.Nullable<uint> InRespBufferMaxSize, System.Nullable<uint> InSenseBufferMaxSize)
        {
            System.Management.ManagementBaseObject _inParams_ = this.ManagementObject.GetMethodParameters("SM_ScsiReportLuns");
            _inParams_["Cdb"] = Cdb;
            _inParams_["DiscoveredPortWWN"] = DiscoveredPortWWN;
            _inParams_["DomainPortWWN"] = DomainPortWWN;
            _inParams_["HbaPortWWN"] = HbaPortWWN;
            _inParams_["InRespBufferMaxSize"] = InRespBufferMaxSize;
            _inParams_["InSenseBufferMaxSize"] = InSenseBufferMaxSize;
            return new MelvoTro.root.wmi.MS_SM_ScsiInformationMethods.MS_SM_ScsiInformationMethods_SM_ScsiReportLunsReturnValue(this.ManagementObject.InvokeMethod("SM_ScsiReportLuns", (System.Management.ManagementBaseObject)_inParams_, null));
        }
        
        /// <summary>Executes the SM_ScsiReadCapacity method.</summary>
        /// <param name="Cdb">Parameter Cdb of type System.Byte[].</param>
        /// <param name="DiscoveredPortWWN">Parameter DiscoveredPortWWN of type System.Byte[].</param>
        /// <param name="DomainPortWWN">Parameter DomainPortWWN of type System.Byte[].</param>
        /// <param name="HbaPortWWN">Parameter HbaPortWWN of type System.Byte[].</param>
        /// <param name="InRespBufferMaxSize">Parameter InRespBufferMaxSize of type System.Nullable{System.UInt32}.</param>
        /// <param name="InSenseBufferMaxSize">Parameter InSenseBufferMaxSize of type System.Nullable{System.UInt32}.</param>
        /// <param name="SmhbaLUN">Parameter SmhbaLUN of type System.Nullable{System.UInt64}.</param>
        /// <returns>Returns an <see cref="MS_SM_ScsiInformationMethods.MS_SM_ScsiInformationMethods_SM_ScsiReadCapacityReturnValue"/> containing all of the output parameters of the method.</returns>
        public MS_SM_ScsiInformationMethods.MS_SM_ScsiInformationMethods_SM_ScsiReadCapacityReturnValue SM_ScsiReadCapacity(byte[] Cdb, byte[] DiscoveredPortWWN, byte[] DomainPortWWN, byte[] HbaPortWWN, System.Nullable<uint> InRespBufferMaxSize, System.Nullable<uint> InSenseBufferMaxSize, System.Nullable<ulong> SmhbaLUN)
        {
            System.Management.ManagementBaseObject _inParams_ = this.ManagementObject.GetMethodParameters("SM_ScsiReadCapacity");
            _inParams_["Cdb"] = Cdb;
            _inParams_["DiscoveredPortWWN"] = DiscoveredPortWWN;
            _inParams_["DomainPortWWN"] = DomainPortWWN;
            _inParams_["HbaPortWWN"] = HbaPortWWN;
            _inParams_["InRespBufferMaxSize"] = InRespBufferMaxSize;
            _inParams_["InSenseBufferMaxSize"] = InSenseBufferMaxSize;
            _inParams_["SmhbaLUN"] = SmhbaLUN;
            return new MelvoTro.root.wmi.MS_SM_ScsiInformationMethods.MS_SM_ScsiInformationMethods_SM_ScsiReadCapacityReturnValue(this.ManagementObject.InvokeMethod("SM_ScsiReadCapacity", (System.Management.ManagementBaseObject)_inParams_, null));
        }
        
        /// <summary>
        /// Represents the SM_ScsiInquiry return value
        /// </summary>
        public class MS_SM_ScsiInformationMethods_SM_ScsiInquiryReturnValue
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="MS_SM_ScsiInformationMethods_SM_ScsiInquiryReturnValue"/> class.
            /// </summary>
            /// <param name="obj">The <see cref="ManagementBaseObject"/> to construct the instance from.</param>
            public MS_SM_ScsiInformationMethods_SM_ScsiInquiryReturnValue(System.Management.ManagementBaseObject obj)
            {
                this.ManagementBaseObject = obj;
            }
            
            /// <summary>Gets or sets underlying <see cref="ManagementBaseObject"/>.</summary>
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            
            /// <summary>
            /// Gets or sets the hbastatus value.
            /// </summary>
            public System.Nullable<uint> HBAStatus
            {
                get
                {
                    return this.ManagementBaseObject["HBAStatus"] as System.Nullable<uint>;
                }
                set
                {
                    this.ManagementBaseObject["HBAStatus"] = value;
                }
            }
            
            /// <summary>
            /// Gets or sets the outrespbuffersize value.
            /// </summary>
            public System.Nullable<uint> OutRespBufferSize
            {
                get
                {
                    return this.ManagementBaseObject["OutRespBufferSize"] as System.Nullable<uint>;
                }
                set
                {
                    this.ManagementBaseObject["OutRespBufferSize"] = value;
                }
            }
            
            /// <summary>
            /// Gets or sets the outsensebuffersize value.
            /// </summary>
            public System.Nullable<uint> OutSenseBufferSize
            {
                get
                {
                    return this.ManagementBaseObject["OutSenseBufferSize"] as System.Nullable<uint>;
                }
                set
                {
                    this.ManagementBaseObject["OutSenseBufferSize"] = value;
                }
            }
            
            /// <summary>
            /// Gets or sets the respbuffer value.
            /// </summary>
            public byte[] RespBuffer
            {
                get
                {
                    return this.ManagementBaseObject["RespBuffer"] as byte[];
                }
                set
                {
                    this.ManagementBaseObject["RespBuffer"] = value;
                }
            }
            
            /// <summary>
            /// Gets or sets the scsistatus value.
            /// </summary>
            public System.Nullable<byte> ScsiStatus
            {
                get
                {
                    return this.ManagementBaseObject["ScsiStatus"] as System.Nullable<byte>;
                }
                set
                {
                    this.ManagementBaseObject["ScsiStatus"] = value;
                }
            }
            
            /// <summary>
            /// Gets or sets the sensebuffer value.
            /// </summary>
            public byte[] SenseBuffer
            {
                get
                {
                    return this.ManagementBaseObject["SenseBuffer"] as byte[];
                }
                set
                {
                    this.ManagementBaseObject["SenseBuffer"] = value;
                }
            }
        }
        
        /// <summary>
        /// Represents the SM_ScsiReportLuns return value
        /// </summary>
        public class MS_SM_ScsiInformationMethods_SM_ScsiReportLunsReturnValue
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="MS_SM_ScsiInformationMethods_SM_ScsiReportLunsReturnValue"/> class.
            /// </summary>
            /// <param name="obj">The <see cref="ManagementBaseObject"/> to construct the instance from.</param>
            public MS_SM_ScsiInformationMethods_SM_ScsiReportLunsReturnValue(System.Management.ManagementBaseObject obj)
            {
                this.ManagementBaseObject = obj;
            }
            
            /// <summary>Gets or sets underlying <see cref="ManagementBaseObject"/>.</summary>
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            
            /// <summary>
            /// Gets or sets the hbastatus value.
            /// </summary>
            public System.Nullable<uint> HBAStatus
            {
                get
                {
                    return this.ManagementBaseObject["HBAStatus"] as System.Nullable<uint>;
                }
                set
                {
                    this.ManagementBaseObject["HBAStatus"] = value;
                }
            }
            
            /// <summary>
            /// Gets or sets the outrespbuffersize value.
            /// </summary>
            public System.Nullable<uint> OutRespBufferSize
            {
                get
                {
                    return this.ManagementBaseObject["OutRespBufferSize"] as System.Nullable<uint>;
                }
                set
                {
                    this.ManagementBaseObject["OutRespBufferSize"] = value;
                }
            }
            
            /// <summary>
            /// Gets or sets the outsensebuffersize value.
            /// </summary>
            public System.Nullable<uint> OutSenseBufferSize
            {
                get
                {
                    return this.ManagementBaseObject["OutSenseBufferSize"] as System.Nullable<uint>;
                }
                set
                {
                    this.ManagementBaseObject["OutSenseBufferSize"] = value;
                }
            }
            
            /// <summary>
            /// Gets or sets the respbuffer value.
            /// </summary>
            public byte[] RespBuffer
            {
                get
                {
                    return this.ManagementBaseObject["RespBuffer"] as byte[];
                }
                set
                {
                    this.ManagementBaseObject["RespBuffer"] = value;
                }
            }
            
            /// <summary>
            /// Gets or sets the scsistatus value.
            /// </summary>
            public System.Nullable<byte> ScsiStatus
            {
                get
                {
                    return this.ManagementBaseObject["ScsiStatus"] as System.Nullable<byte>;
                }
                set
                {
                    this.ManagementBaseObject["ScsiStatus"] = value;
                }
            }
            
            /// <summary>
            /// Gets or sets the sensebuffer value.
            /// </summary>
            public byte[] SenseBuffer
            {
                get
                {
                    return this.ManagementBaseObject["SenseBuffer"] as byte[];
                }
                set
                {
                    this.ManagementBaseObject["SenseBuffer"] = value;
                }
            }
            
            /// <summary>
            /// Gets or sets the totalrespbuffersize value.
            /// </summary>
            public System.Nullable<uint> TotalRespBufferSize
            {
                get
                {
                    return this.ManagementBaseObject["TotalRespBufferSize"] as System.Nullable<uint>;
                }
                set
                {
                    this.ManagementBaseObject["TotalRespBufferSize"] = value;
                }
            }
        }
        
        /// <summary>
        /// Represents the SM_ScsiReadCapacity return value
        /// </summary>
        public class MS_SM_ScsiInformationMethods_SM_ScsiReadCapacityReturnValue
        {
            /// <summary>
            /// Initializes a new instance of the <see cref="MS_SM_ScsiInformationMethods_SM_ScsiReadCapacityReturnValue"/> class.
            /// </summary>
            /// <param name="obj">The <see cref="ManagementBaseObject"/> to construct the instance from.</param>
            public MS_SM_ScsiInformationMethods_SM_ScsiReadCapacityReturnValue(System.Management.ManagementBaseObject obj)
            {
                this.ManagementBaseObject = obj;
            }
            
            /// <summary>Gets or sets underlying <see cref="ManagementBaseObject"/>.</summary>
            public System.Management.ManagementBaseObject ManagementBaseObject { get; set; }
            
            /// <summary>
            /// Gets or sets the hbastatus value.
            /// </summary>
            public System.Nullable<uint> HBAStatus
            {
                get
                {
                    return this.ManagementBaseObject["HBAStatus"] as System.Nullable<uint>;
                }
                set
                {
                    this.ManagementBaseObject["HBAStatus"] = value;
                }
            }
            
            /// <summary>
            /// Gets or sets the outrespbuffersize value.
            /// </summary>
            public System.Nullable<uint> OutRespBufferSize
            {
                get
                {
                    return this.ManagementBaseObject["OutRespBufferSize"] as System.Nullable<uint>;
                }
                set
                {
                    this.ManagementBaseObject["OutRespBufferSize"] = value;
                }
            }
            
            /// <summary>
            /// Gets or sets the outsensebuffersize value.
            /// </summary>
            public System.Nullable<uint> OutSenseBufferSize
            {
                get
                {
                    return this.ManagementBaseObject["OutSenseBufferSize"] as System.Nullable<uint>;
                }
                set
                {
                    this.ManagementBaseObject["OutSenseBufferSize"] = value;
                }
            }
            
            /// <summary>
            /// Gets or sets the respbuffer value.
            /// </summary>
            public byte[] RespBuffer
            {
                get
                {
                    return this.ManagementBaseObject["RespBuffer"] as byte[];
                }
                set
                {
                    this.ManagementBaseObject["RespBuffer"] = value;
                }
            }
            
            /// <summary>
            /// Gets or sets the scsistatus value.
            /// </summary>
            public System.Nullable<byte> ScsiStatus
            {
                get
                {
                    return this.ManagementBaseObject["ScsiStatus"] as System.Nullable<byte>;
                }
                set
                {
                    this.ManagementBaseObject["ScsiStatus"] = value;
                }
            }
            
            /// <summary>
            /// Gets or sets the sensebuffer value.
            /// </summary>
            public byte[] SenseBuffer
            {
                get
                {
                    return this.ManagementBaseObject["SenseBuffer"] as byte[];
                }
                set
                {
                    this.ManagementBaseObject["SenseBuffer"] = value;
                }
            }
        }
    }
}
