namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// The MSiSCSIInitiator_PortalGroupclass contains information about a single iSCSI Initiator Portal Group of the currently running system. Each iSCSI Portal Group can have multiple iSCSI Portals and multiple iSCSI Targets associated with it. This class does not provide any associations to iSCSI Targets.
    /// </summary>
    public class MSiSCSIInitiator_PortalGroup
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="MSiSCSIInitiator_PortalGroup"/> class.
        /// </summary>
        /// <param name="obj">The <see cref="ManagementObject"/> to construct the instance from.</param>
        public MSiSCSIInitiator_PortalGroup(System.Management.ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Gets or sets underlying <see cref="ManagementObject"/>.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Gets or sets uint32 index
        /// </summary>
        public uint? Index
        {
            get
            {
                return this.ManagementObject["Index"] as uint?;
            }
            set
            {
                this.ManagementObject["Index"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets arrayofobjects portals
        /// </summary>
        public object[] Portals
        {
            get
            {
                return this.ManagementObject["Portals"] as object[];
            }
            set
            {
                this.ManagementObject["Portals"] = value;
            }
        }

        /// <summary>
        /// Gets or sets list of instances of the <see cref="MelvoTro.root.wmi.MSiSCSIInitiator_PortalGroup"/> class.
        /// </summary>
        /// <param name="computerName">The computer to get the instances from.</param>
        /// <param name="filter">WMI Filter like PropertyName = 'value'.</param>
        /// <param name="connectTimeout">WMI query timeout in minutes.</param>
        /// <returns>Returns a list of <see cref="MelvoTro.root.wmi.MSiSCSIInitiator_PortalGroup"/> instances from a remote computer.</returns>
        public static System.Collections.Generic.IList<MSiSCSIInitiator_PortalGroup> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new System.Collections.Generic.List<MSiSCSIInitiator_PortalGroup>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string wmiQuery = "select * from MSiSCSIInitiator_PortalGroup";
            if (!string.IsNullOrEmpty(filter))
            {
				wmiQuery += " where " + filter;
            }
            
			System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(wmiQuery);

            var searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject instance in searcher.Get())
            {
                instances.Add(new MSiSCSIInitiator_PortalGroup(instance));
            }
             
            return instances;
        }
    }
}
