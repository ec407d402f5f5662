namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// The ProcessorAcpiTsdDependencyclass returns the base class of Tstate coordination dependency information.
    /// </summary>
    public class ProcessorAcpiTsdDependency
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProcessorAcpiTsdDependency"/> class.
        /// </summary>
        /// <param name="obj">The <see cref="ManagementObject"/> to construct the instance from.</param>
        public ProcessorAcpiTsdDependency(System.Management.ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Gets or sets underlying <see cref="ManagementObject"/>.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Gets or sets uint32 coordType
        /// </summary>
        public uint? CoordType
        {
            get
            {
                return this.ManagementObject["CoordType"] as uint?;
            }
            set
            {
                this.ManagementObject["CoordType"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets uint32 domain
        /// </summary>
        public uint? Domain
        {
            get
            {
                return this.ManagementObject["Domain"] as uint?;
            }
            set
            {
                this.ManagementObject["Domain"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets uint8 numberOfEntries
        /// </summary>
        public byte? NumberOfEntries
        {
            get
            {
                return this.ManagementObject["NumberOfEntries"] as byte?;
            }
            set
            {
                this.ManagementObject["NumberOfEntries"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets uint32 numProcessors
        /// </summary>
        public uint? NumProcessors
        {
            get
            {
                return this.ManagementObject["NumProcessors"] as uint?;
            }
            set
            {
                this.ManagementObject["NumProcessors"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets uint32 reserved1
        /// </summary>
        public uint? Reserved1
        {
            get
            {
                return this.ManagementObject["Reserved1"] as uint?;
            }
            set
            {
                this.ManagementObject["Reserved1"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets uint64 reserved2
        /// </summary>
        public ulong? Reserved2
        {
            get
            {
                return this.ManagementObject["Reserved2"] as ulong?;
            }
            set
            {
                this.ManagementObject["Reserved2"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets uint8 revision
        /// </summary>
        public byte? Revision
        {
            get
            {
                return this.ManagementObject["Revision"] as byte?;
            }
            set
            {
                this.ManagementObject["Revision"] = value;
            }
        }

        /// <summary>
        /// Gets or sets list of instances of the <see cref="MelvoTro.root.wmi.ProcessorAcpiTsdDependency"/> class.
        /// </summary>
        /// <param name="computerName">The computer to get the instances from.</param>
        /// <param name="filter">WMI Filter like PropertyName = 'value'.</param>
        /// <param name="connectTimeout">WMI query timeout in minutes.</param>
        /// <returns>Returns a list of <see cref="MelvoTro.root.wmi.ProcessorAcpiTsdDependency"/> instances from a remote computer.</returns>
        public static System.Collections.Generic.IList<ProcessorAcpiTsdDependency> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new System.Collections.Generic.List<ProcessorAcpiTsdDependency>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string wmiQuery = "select * from ProcessorAcpiTsdDependency";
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
                        instances.Add(new ProcessorAcpiTsdDependency(instance));
                    }
                }
            }
             
            return instances;
        }
    }
}
