namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// The ProcessorAcpiCstStateclass returns the base class of Cstate information.
    /// </summary>
    public class ProcessorAcpiCstState
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessorAcpiCstState"/> class.
        /// </summary>
        /// <param name="obj">The <see cref="ManagementObject"/> to construct the instance from.</param>
        public ProcessorAcpiCstState(System.Management.ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Gets or sets underlying <see cref="ManagementObject"/>.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Gets or sets uint32 latency
        /// </summary>
        public uint? Latency
        {
            get
            {
                return this.ManagementObject["Latency"] as uint?;
            }
            set
            {
                this.ManagementObject["Latency"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets uint32 power consumption
        /// </summary>
        public uint? PowerConsumption
        {
            get
            {
                return this.ManagementObject["PowerConsumption"] as uint?;
            }
            set
            {
                this.ManagementObject["PowerConsumption"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets objectregister
        /// </summary>
        public object Register
        {
            get
            {
                return this.ManagementObject["Register"];
            }
            set
            {
                this.ManagementObject["Register"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets uint8 stateType
        /// </summary>
        public byte? StateType
        {
            get
            {
                return this.ManagementObject["StateType"] as byte?;
            }
            set
            {
                this.ManagementObject["StateType"] = value;
            }
        }

        /// <summary>
        /// Gets or sets list of instances of the <see cref="MelvoTro.root.wmi.ProcessorAcpiCstState"/> class.
        /// </summary>
        /// <param name="computerName">The computer to get the instances from.</param>
        /// <param name="filter">WMI Filter like PropertyName = 'value'.</param>
        /// <param name="connectTimeout">WMI query timeout in minutes.</param>
        /// <returns>Returns a list of <see cref="MelvoTro.root.wmi.ProcessorAcpiCstState"/> instances from a remote computer.</returns>
        public static System.Collections.Generic.IList<ProcessorAcpiCstState> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new System.Collections.Generic.List<ProcessorAcpiCstState>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string wmiQuery = "select * from ProcessorAcpiCstState";
            if (!string.IsNullOrEmpty(filter))
            {
				wmiQuery += " where " + filter;
            }
            
			System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(wmiQuery);

            using (var searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery))
            {
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

                using (var results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject instance in results)
                    {
                        instances.Add(new ProcessorAcpiCstState(instance));
                    }
                }
            }
             
            return instances;
        }
    }
}
