namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// The INTEL_POWER_MODE_OIDclass represnts the switch per-AP driver power management.
    /// </summary>
    public class INTEL_POWER_MODE_OID
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="INTEL_POWER_MODE_OID"/> class.
        /// </summary>
        /// <param name="obj">The <see cref="ManagementObject"/> to construct the instance from.</param>
        public INTEL_POWER_MODE_OID(System.Management.ManagementObject obj)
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
        /// Gets or sets uint32 PowerMode
        /// </summary>
        public uint? PowerMode
        {
            get
            {
                return this.ManagementObject["PowerMode"] as uint?;
            }
            set
            {
                this.ManagementObject["PowerMode"] = value;
            }
        }

        /// <summary>
        /// Gets or sets list of instances of the <see cref="MelvoTro.root.wmi.INTEL_POWER_MODE_OID"/> class.
        /// </summary>
        /// <param name="computerName">The computer to get the instances from.</param>
        /// <param name="filter">WMI Filter like PropertyName = 'value'.</param>
        /// <param name="connectTimeout">WMI query timeout in minutes.</param>
        /// <returns>Returns a list of <see cref="MelvoTro.root.wmi.INTEL_POWER_MODE_OID"/> instances from a remote computer.</returns>
        public static System.Collections.Generic.IList<INTEL_POWER_MODE_OID> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new System.Collections.Generic.List<INTEL_POWER_MODE_OID>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string wmiQuery = "select * from INTEL_POWER_MODE_OID";
            if (!string.IsNullOrEmpty(filter))
            {
				wmiQuery += " where " + filter;
            }
            
			System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(wmiQuery);

            var searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject instance in searcher.Get())
            {
                instances.Add(new INTEL_POWER_MODE_OID(instance));
            }
             
            return instances;
        }
    }
}
