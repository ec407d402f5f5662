namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// The AcpiPctclass represents performance information for a device. Each performance structure is an instance of this class. The performance is used and accessible within the scope of the /root/wmi namespace. 
    /// </summary>
    public class AcpiPct
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="AcpiPct"/> class.
        /// </summary>
        /// <param name="obj">The <see cref="ManagementObject"/> to construct the instance from.</param>
        public AcpiPct(System.Management.ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Gets or sets underlying <see cref="ManagementObject"/>.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Gets or sets objectcontrol
        /// </summary>
        public object Control
        {
            get
            {
                return this.ManagementObject["Control"];
            }
            set
            {
                this.ManagementObject["Control"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets objectstatus
        /// </summary>
        public object Status
        {
            get
            {
                return this.ManagementObject["Status"];
            }
            set
            {
                this.ManagementObject["Status"] = value;
            }
        }

        /// <summary>
        /// Gets or sets list of instances of the <see cref="MelvoTro.root.wmi.AcpiPct"/> class.
        /// </summary>
        /// <param name="computerName">The computer to get the instances from.</param>
        /// <param name="filter">WMI Filter like PropertyName = 'value'.</param>
        /// <param name="connectTimeout">WMI query timeout in minutes.</param>
        /// <returns>Returns a list of <see cref="MelvoTro.root.wmi.AcpiPct"/> instances from a remote computer.</returns>
        public static System.Collections.Generic.IList<AcpiPct> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new System.Collections.Generic.List<AcpiPct>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string wmiQuery = "select * from AcpiPct";
            if (!string.IsNullOrEmpty(filter))
            {
				wmiQuery += " where " + filter;
            }
            
			System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(wmiQuery);

            var searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject instance in searcher.Get())
            {
                instances.Add(new AcpiPct(instance));
            }
             
            return instances;
        }
    }
}
