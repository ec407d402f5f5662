namespace MelvoTro.root.wmi
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    
    /// <summary>
    /// The HBAScsiIDclass represents the list of HBA SCSI Address for every HBAPort.
    /// </summary>
    public class HBAScsiID
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="HBAScsiID"/> class.
        /// </summary>
        /// <param name="obj">The <see cref="ManagementObject"/> to construct the instance from.</param>
        public HBAScsiID(System.Management.ManagementObject obj)
        {
            this.ManagementObject = obj;
        }

        /// <summary>
        /// Gets or sets underlying <see cref="ManagementObject"/>.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Gets or sets uint32 osdevicenameGets or sets TheOperating System Device name for the OMPHBA device
        /// </summary>
        public System.Nullable<uint>[] OSDeviceName
        {
            get
            {
                return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(this.ManagementObject["OSDeviceName"]);
            }
            set
            {
                this.ManagementObject["OSDeviceName"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets uint32 SCSI bus numberGets or sets Specifies the unique SCSI identifier for internal device for HBAPort.
        /// </summary>
        public System.Nullable<uint> ScsiBusNumber
        {
            get
            {
                return this.ManagementObject["ScsiBusNumber"] as System.Nullable<uint>;
            }
            set
            {
                this.ManagementObject["ScsiBusNumber"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets uint32 OS Lun numberGets or sets Specifies the unique SCSI identifier for internal device for HBAPort.
        /// </summary>
        public System.Nullable<uint> ScsiOSLun
        {
            get
            {
                return this.ManagementObject["ScsiOSLun"] as System.Nullable<uint>;
            }
            set
            {
                this.ManagementObject["ScsiOSLun"] = value;
            }
        }
        
        /// <summary>
        /// Gets or sets uint32 SCSI target numberGets or sets Specifies the unique SCSI target identifier for internal device for HBAPort.
        /// </summary>
        public System.Nullable<uint> ScsiTargetNumber
        {
            get
            {
                return this.ManagementObject["ScsiTargetNumber"] as System.Nullable<uint>;
            }
            set
            {
                this.ManagementObject["ScsiTargetNumber"] = value;
            }
        }

        /// <summary>
        /// Gets or sets list of instances of the <see cref="MelvoTro.root.wmi.HBAScsiID"/> class.
        /// </summary>
        /// <param name="computerName">The computer to get the instances from.</param>
        /// <param name="filter">WMI Filter like PropertyName = 'value'.</param>
        /// <param name="connectTimeout">WMI query timeout in minutes.</param>
        /// <returns>Returns a list of <see cref="MelvoTro.root.wmi.HBAScsiID"/> instances from a remote computer.</returns>
        public static System.Collections.Generic.IList<HBAScsiID> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var instances = new System.Collections.Generic.List<HBAScsiID>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            scope.Connect();

            string wmiQuery = "select * from HBAScsiID";
            if (!string.IsNullOrEmpty(filter))
            {
				wmiQuery += " where " + filter;
            }
            
			System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(wmiQuery);

            var searcher = new System.Management.ManagementObjectSearcher(scope, objectQuery);
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject instance in searcher.Get())
            {
                instances.Add(new HBAScsiID(instance));
            }
             
            return instances;
        }
    }
}
