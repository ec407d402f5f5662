namespace MelvoTro.root.wmi
{
    #region CIM Classes

    /// <summary>  MSRedbook_DriverInformation </summary>
    public class MSRedbook_DriverInformation
    {
        /// <summary> ManagementObject object </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary> Active: { read (get), write (set) } </summary>
        public bool? Active
        {
            get { return ManagementObject["Active"] as bool?; }
            set { ManagementObject["Active"] = value; }
        }
        
        /// <summary> CDDAAccurate: { read (get), write (set) } </summary>
        public bool? CDDAAccurate
        {
            get { return ManagementObject["CDDAAccurate"] as bool?; }
            set { ManagementObject["CDDAAccurate"] = value; }
        }
        
        /// <summary> CDDASupported: { read (get), write (set) } </summary>
        public bool? CDDASupported
        {
            get { return ManagementObject["CDDASupported"] as bool?; }
            set { ManagementObject["CDDASupported"] = value; }
        }
        
        /// <summary> InstanceName: { read (get), write (set) } </summary>
        /// <value> CDRom collection name. </value>
        public string InstanceName
        {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }
        
        /// <summary> MaximumSectorsPerRead: { read (get), write (set) } </summary>
        public uint? MaximumSectorsPerRead
        {
            get { return ManagementObject["MaximumSectorsPerRead"] as uint?; }
            set { ManagementObject["MaximumSectorsPerRead"] = value; }
        }
        
        /// <summary> NumberOfBuffers: { read (get), write (set) } </summary>
        public uint? NumberOfBuffers
        {
            get { return ManagementObject["NumberOfBuffers"] as uint?; }
            set { ManagementObject["NumberOfBuffers"] = value; }
        }
        
        /// <summary> PlayEnabled: { read (get), write (set) } </summary>
        public bool? PlayEnabled
        {
            get { return ManagementObject["PlayEnabled"] as bool?; }
            set { ManagementObject["PlayEnabled"] = value; }
        }
        
        /// <summary> Reserved1: { read (get), write (set) } </summary>
        public bool? Reserved1
        {
            get { return ManagementObject["Reserved1"] as bool?; }
            set { ManagementObject["Reserved1"] = value; }
        }
        
        /// <summary> SectorsPerRead: { read (get), write (set) } </summary>
        public uint? SectorsPerRead
        {
            get { return ManagementObject["SectorsPerRead"] as uint?; }
            set { ManagementObject["SectorsPerRead"] = value; }
        }
        
        /// <summary> SectorsPerReadMask: { read (get), write (set) } </summary>
        public uint? SectorsPerReadMask
        {
            get { return ManagementObject["SectorsPerReadMask"] as uint?; }
            set { ManagementObject["SectorsPerReadMask"] = value; }
        }
        
        /// <summary>
        /// Constructor of MSRedbook_DriverInformation class.
        /// </summary>
        /// <param name="obj">Microsoft WMI supplied instance of class </param>
        public MSRedbook_DriverInformation(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>  Returns a collection of MSRedbook_DriverInformation instances. </summary>
        /// <param name="computerName">
        /// The hostname or IP address of the WMI provider computer.
        /// </param>
        /// <param name="filter">
        /// WQL condition string used to filter collection, example: "Size >= 2000000 and Size &lt;= 2400000"
        /// </param>
        /// <param name="connectTimeout">
        /// Timeout value in minutes while connecting to the WMI provider computer. The default is 20 minutes.
        /// </param>
        /// <returns>Collection of MSRedbook_DriverInformation instances.</returns>
        public static System.Collections.Generic.IList<MSRedbook_DriverInformation>
            GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSRedbook_DriverInformation> instances
                    = new System.Collections.Generic.List<MSRedbook_DriverInformation>();

            System.Management.ManagementScope managementScope
                    = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            managementScope.Connect();

            System.Management.ObjectQuery q
                = new System.Management.ObjectQuery("select * from MSRedbook_DriverInformation"
                    + ((string.IsNullOrEmpty(filter)) ? "" : " where " + filter));
            
            System.Management.ManagementObjectSearcher objectSearcher
                    = new System.Management.ManagementObjectSearcher(managementScope, q);
            objectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            System.Management.ManagementObjectCollection moc = objectSearcher.Get();

            foreach (System.Management.ManagementObject o in moc)
            {
                instances.Add(new MSRedbook_DriverInformation(o)); 
            }

            return instances;
        }
    }
    
    /// <summary>  MSFC_HBAPortAttributesResults </summary>
    public class MSFC_HBAPortAttributesResults
    {
        /// <summary> ManagementObject object </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary> FabricName: { read (get), write (set) } </summary>
        public byte?[] FabricName
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["FabricName"]); }
            set { ManagementObject["FabricName"] = value; }
        }
        
        /// <summary> NodeWWN: { read (get), write (set) } </summary>
        public byte?[] NodeWWN
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["NodeWWN"]); }
            set { ManagementObject["NodeWWN"] = value; }
        }
        
        /// <summary> NumberofDiscoveredPorts: { read (get), write (set) } </summary>
        public uint? NumberofDiscoveredPorts
        {
            get { return ManagementObject["NumberofDiscoveredPorts"] as uint?; }
            set { ManagementObject["NumberofDiscoveredPorts"] = value; }
        }
        
        /// <summary> PortActiveFc4Types: { read (get), write (set) } </summary>
        public byte?[] PortActiveFc4Types
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["PortActiveFc4Types"]); }
            set { ManagementObject["PortActiveFc4Types"] = value; }
        }
        
        /// <summary> PortFcId: { read (get), write (set) } </summary>
        public uint? PortFcId
        {
            get { return ManagementObject["PortFcId"] as uint?; }
            set { ManagementObject["PortFcId"] = value; }
        }
        
        /// <summary> PortMaxFrameSize: { read (get), write (set) } </summary>
        public uint? PortMaxFrameSize
        {
            get { return ManagementObject["PortMaxFrameSize"] as uint?; }
            set { ManagementObject["PortMaxFrameSize"] = value; }
        }
        
        /// <summary> PortSpeed: { read (get), write (set) } </summary>
        public uint? PortSpeed
        {
            get { return ManagementObject["PortSpeed"] as uint?; }
            set { ManagementObject["PortSpeed"] = value; }
        }
        
        /// <summary> PortState: { read (get), write (set) } </summary>
        public uint? PortState
        {
            get { return ManagementObject["PortState"] as uint?; }
            set { ManagementObject["PortState"] = value; }
        }
        
        /// <summary> PortSupportedClassofService: { read (get), write (set) } </summary>
        public uint? PortSupportedClassofService
        {
            get { return ManagementObject["PortSupportedClassofService"] as uint?; }
            set { ManagementObject["PortSupportedClassofService"] = value; }
        }
        
        /// <summary> PortSupportedFc4Types: { read (get), write (set) } </summary>
        public byte?[] PortSupportedFc4Types
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["PortSupportedFc4Types"]); }
            set { ManagementObject["PortSupportedFc4Types"] = value; }
        }
        
        /// <summary> PortSupportedSpeed: { read (get), write (set) } </summary>
        public uint? PortSupportedSpeed
        {
            get { return ManagementObject["PortSupportedSpeed"] as uint?; }
            set { ManagementObject["PortSupportedSpeed"] = value; }
        }
        
        /// <summary> PortType: { read (get), write (set) } </summary>
        public uint? PortType
        {
            get { return ManagementObject["PortType"] as uint?; }
            set { ManagementObject["PortType"] = value; }
        }
        
        /// <summary> PortWWN: { read (get), write (set) } </summary>
        public byte?[] PortWWN
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["PortWWN"]); }
            set { ManagementObject["PortWWN"] = value; }
        }
        
        /// <summary>
        /// Constructor of MSFC_HBAPortAttributesResults class.
        /// </summary>
        /// <param name="obj">Microsoft WMI supplied instance of class </param>
        public MSFC_HBAPortAttributesResults(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>  Returns a collection of MSFC_HBAPortAttributesResults instances. </summary>
        /// <param name="computerName">
        /// The hostname or IP address of the WMI provider computer.
        /// </param>
        /// <param name="filter">
        /// WQL condition string used to filter collection, example: "Size >= 2000000 and Size &lt;= 2400000"
        /// </param>
        /// <param name="connectTimeout">
        /// Timeout value in minutes while connecting to the WMI provider computer. The default is 20 minutes.
        /// </param>
        /// <returns>Collection of MSFC_HBAPortAttributesResults instances.</returns>
        public static System.Collections.Generic.IList<MSFC_HBAPortAttributesResults>
            GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSFC_HBAPortAttributesResults> instances
                    = new System.Collections.Generic.List<MSFC_HBAPortAttributesResults>();

            System.Management.ManagementScope managementScope
                    = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            managementScope.Connect();

            System.Management.ObjectQuery q
                = new System.Management.ObjectQuery("select * from MSFC_HBAPortAttributesResults"
                    + ((string.IsNullOrEmpty(filter)) ? "" : " where " + filter));
            
            System.Management.ManagementObjectSearcher objectSearcher
                    = new System.Management.ManagementObjectSearcher(managementScope, q);
            objectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            System.Management.ManagementObjectCollection moc = objectSearcher.Get();

            foreach (System.Management.ManagementObject o in moc)
            {
                instances.Add(new MSFC_HBAPortAttributesResults(o)); 
            }

            return instances;
        }
    }
    
    /// <summary>  MSIde </summary>
    public class MSIde
    {
        /// <summary> ManagementObject object </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Constructor of MSIde class.
        /// </summary>
        /// <param name="obj">Microsoft WMI supplied instance of class </param>
        public MSIde(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>  Returns a collection of MSIde instances. </summary>
        /// <param name="computerName">
        /// The hostname or IP address of the WMI provider computer.
        /// </param>
        /// <param name="filter">
        /// WQL condition string used to filter collection, example: "Size >= 2000000 and Size &lt;= 2400000"
        /// </param>
        /// <param name="connectTimeout">
        /// Timeout value in minutes while connecting to the WMI provider computer. The default is 20 minutes.
        /// </param>
        /// <returns>Collection of MSIde instances.</returns>
        public static System.Collections.Generic.IList<MSIde>
            GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSIde> instances
                    = new System.Collections.Generic.List<MSIde>();

            System.Management.ManagementScope managementScope
                    = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            managementScope.Connect();

            System.Management.ObjectQuery q
                = new System.Management.ObjectQuery("select * from MSIde"
                    + ((string.IsNullOrEmpty(filter)) ? "" : " where " + filter));
            
            System.Management.ManagementObjectSearcher objectSearcher
                    = new System.Management.ManagementObjectSearcher(managementScope, q);
            objectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            System.Management.ManagementObjectCollection moc = objectSearcher.Get();

            foreach (System.Management.ManagementObject o in moc)
            {
                instances.Add(new MSIde(o)); 
            }

            return instances;
        }
    }
    
    /// <summary>  MSIde_PortDeviceInfo </summary>
    public class MSIde_PortDeviceInfo
    {
        /// <summary> ManagementObject object </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary> Active: { read (get), write (set) } </summary>
        public bool? Active
        {
            get { return ManagementObject["Active"] as bool?; }
            set { ManagementObject["Active"] = value; }
        }
        
        /// <summary> Bus: { read (get), write (set) } </summary>
        public byte? Bus
        {
            get { return ManagementObject["Bus"] as byte?; }
            set { ManagementObject["Bus"] = value; }
        }
        
        /// <summary> InstanceName: { read (get), write (set) } </summary>
        /// <value> IDE channel name. </value>
        public string InstanceName
        {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }
        
        /// <summary> Lun: { read (get), write (set) } </summary>
        public byte? Lun
        {
            get { return ManagementObject["Lun"] as byte?; }
            set { ManagementObject["Lun"] = value; }
        }
        
        /// <summary> Target: { read (get), write (set) } </summary>
        public byte? Target
        {
            get { return ManagementObject["Target"] as byte?; }
            set { ManagementObject["Target"] = value; }
        }
        
        /// <summary>
        /// Constructor of MSIde_PortDeviceInfo class.
        /// </summary>
        /// <param name="obj">Microsoft WMI supplied instance of class </param>
        public MSIde_PortDeviceInfo(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>  Returns a collection of MSIde_PortDeviceInfo instances. </summary>
        /// <param name="computerName">
        /// The hostname or IP address of the WMI provider computer.
        /// </param>
        /// <param name="filter">
        /// WQL condition string used to filter collection, example: "Size >= 2000000 and Size &lt;= 2400000"
        /// </param>
        /// <param name="connectTimeout">
        /// Timeout value in minutes while connecting to the WMI provider computer. The default is 20 minutes.
        /// </param>
        /// <returns>Collection of MSIde_PortDeviceInfo instances.</returns>
        public static System.Collections.Generic.IList<MSIde_PortDeviceInfo>
            GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSIde_PortDeviceInfo> instances
                    = new System.Collections.Generic.List<MSIde_PortDeviceInfo>();

            System.Management.ManagementScope managementScope
                    = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            managementScope.Connect();

            System.Management.ObjectQuery q
                = new System.Management.ObjectQuery("select * from MSIde_PortDeviceInfo"
                    + ((string.IsNullOrEmpty(filter)) ? "" : " where " + filter));
            
            System.Management.ManagementObjectSearcher objectSearcher
                    = new System.Management.ManagementObjectSearcher(managementScope, q);
            objectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            System.Management.ManagementObjectCollection moc = objectSearcher.Get();

            foreach (System.Management.ManagementObject o in moc)
            {
                instances.Add(new MSIde_PortDeviceInfo(o)); 
            }

            return instances;
        }
    }
    
    /// <summary>  ISCSI_IP_Address </summary>
    public class ISCSI_IP_Address
    {
        /// <summary> ManagementObject object </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary> IpV4Address: { read (get), write (set) } </summary>
        public uint? IpV4Address
        {
            get { return ManagementObject["IpV4Address"] as uint?; }
            set { ManagementObject["IpV4Address"] = value; }
        }
        
        /// <summary> IpV6Address: { read (get), write (set) } </summary>
        public byte?[] IpV6Address
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["IpV6Address"]); }
            set { ManagementObject["IpV6Address"] = value; }
        }
        
        /// <summary> IpV6FlowInfo: { read (get), write (set) } </summary>
        public uint? IpV6FlowInfo
        {
            get { return ManagementObject["IpV6FlowInfo"] as uint?; }
            set { ManagementObject["IpV6FlowInfo"] = value; }
        }
        
        /// <summary> IpV6ScopeId: { read (get), write (set) } </summary>
        public uint? IpV6ScopeId
        {
            get { return ManagementObject["IpV6ScopeId"] as uint?; }
            set { ManagementObject["IpV6ScopeId"] = value; }
        }
        
        /// <summary> TextAddress: { read (get), write (set) } </summary>
        public string TextAddress
        {
            get { return ManagementObject["TextAddress"] as string; }
            set { ManagementObject["TextAddress"] = value; }
        }
        
        /// <summary> Type: { read (get), write (set) } </summary>
        public uint? Type
        {
            get { return ManagementObject["Type"] as uint?; }
            set { ManagementObject["Type"] = value; }
        }
        
        /// <summary>
        /// Constructor of ISCSI_IP_Address class.
        /// </summary>
        /// <param name="obj">Microsoft WMI supplied instance of class </param>
        public ISCSI_IP_Address(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>  Returns a collection of ISCSI_IP_Address instances. </summary>
        /// <param name="computerName">
        /// The hostname or IP address of the WMI provider computer.
        /// </param>
        /// <param name="filter">
        /// WQL condition string used to filter collection, example: "Size >= 2000000 and Size &lt;= 2400000"
        /// </param>
        /// <param name="connectTimeout">
        /// Timeout value in minutes while connecting to the WMI provider computer. The default is 20 minutes.
        /// </param>
        /// <returns>Collection of ISCSI_IP_Address instances.</returns>
        public static System.Collections.Generic.IList<ISCSI_IP_Address>
            GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            System.Collections.Generic.List<ISCSI_IP_Address> instances
                    = new System.Collections.Generic.List<ISCSI_IP_Address>();

            System.Management.ManagementScope managementScope
                    = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            managementScope.Connect();

            System.Management.ObjectQuery q
                = new System.Management.ObjectQuery("select * from ISCSI_IP_Address"
                    + ((string.IsNullOrEmpty(filter)) ? "" : " where " + filter));
            
            System.Management.ManagementObjectSearcher objectSearcher
                    = new System.Management.ManagementObjectSearcher(managementScope, q);
            objectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            System.Management.ManagementObjectCollection moc = objectSearcher.Get();

            foreach (System.Management.ManagementObject o in moc)
            {
                instances.Add(new ISCSI_IP_Address(o)); 
            }

            return instances;
        }
    }
    
    /// <summary>  MSiSCSI_LB_Operations </summary>
    public class MSiSCSI_LB_Operations
    {
        /// <summary> ManagementObject object </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary> Active: { read (get), write (set) } </summary>
        public bool? Active
        {
            get { return ManagementObject["Active"] as bool?; }
            set { ManagementObject["Active"] = value; }
        }
        
        /// <summary> InstanceName: { read (get), write (set) } </summary>
        public string InstanceName
        {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }
        
        /// <summary>
        /// Constructor of MSiSCSI_LB_Operations class.
        /// </summary>
        /// <param name="obj">Microsoft WMI supplied instance of class </param>
        public MSiSCSI_LB_Operations(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>  Returns a collection of MSiSCSI_LB_Operations instances. </summary>
        /// <param name="computerName">
        /// The hostname or IP address of the WMI provider computer.
        /// </param>
        /// <param name="filter">
        /// WQL condition string used to filter collection, example: "Size >= 2000000 and Size &lt;= 2400000"
        /// </param>
        /// <param name="connectTimeout">
        /// Timeout value in minutes while connecting to the WMI provider computer. The default is 20 minutes.
        /// </param>
        /// <returns>Collection of MSiSCSI_LB_Operations instances.</returns>
        public static System.Collections.Generic.IList<MSiSCSI_LB_Operations>
            GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSiSCSI_LB_Operations> instances
                    = new System.Collections.Generic.List<MSiSCSI_LB_Operations>();

            System.Management.ManagementScope managementScope
                    = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            managementScope.Connect();

            System.Management.ObjectQuery q
                = new System.Management.ObjectQuery("select * from MSiSCSI_LB_Operations"
                    + ((string.IsNullOrEmpty(filter)) ? "" : " where " + filter));
            
            System.Management.ManagementObjectSearcher objectSearcher
                    = new System.Management.ManagementObjectSearcher(managementScope, q);
            objectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            System.Management.ManagementObjectCollection moc = objectSearcher.Get();

            foreach (System.Management.ManagementObject o in moc)
            {
                instances.Add(new MSiSCSI_LB_Operations(o)); 
            }

            return instances;
        }

        /// <summary>  
        /// Method used to invoke SetLoadBalancePolicy 
        /// </summary>
        /// <param name="LoadBalancePolicies">
        /// New parameter with initialization structure (all fields set to NULL) is returned if the
        /// method input contains no data.
        /// </param>
        /// <returns>
        /// 0 - success:
        ///         None.
        /// 1 - load balancing not supported on this adapter or connection:
        ///         ISCSI_STATUS_UNSUPPORTED_VERSION
        /// 2 - invalid load balance type:
        ///         ISCSI_STATUS_INVALID_LOAD_BALANCE_POLICY
        /// 3 - Not Enough Resources:
        ///         ISCSI_STATUS_NOT_ENOUGH_RESOURCE
        /// Additional error codes may also be returned by the API.
        /// </returns>
        public uint? SetLoadBalancePolicy(MelvoTro.root.wmi.ISCSI_Supported_LB_Policies LoadBalancePolicies)
        {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetLoadBalancePolicy");
            inParams["LoadBalancePolicies"] = LoadBalancePolicies;
            System.Management.ManagementBaseObject OutMethodParams = ManagementObject.InvokeMethod("SetLoadBalancePolicy", inParams, null);
            return OutMethodParams["Status"] as uint?;
        }
    }
    
    /// <summary>  MSiSCSIInitiator_LUNList </summary>
    public class MSiSCSIInitiator_LUNList
    {
        /// <summary> ManagementObject object </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary> OSLunNumber: { read (get), write (set) } </summary>
        public uint? OSLunNumber
        {
            get { return ManagementObject["OSLunNumber"] as uint?; }
            set { ManagementObject["OSLunNumber"] = value; }
        }
        
        /// <summary> TargetLun: { read (get), write (set) } </summary>
        public ulong? TargetLun
        {
            get { return ManagementObject["TargetLun"] as ulong?; }
            set { ManagementObject["TargetLun"] = value; }
        }
        
        /// <summary>
        /// Constructor of MSiSCSIInitiator_LUNList class.
        /// </summary>
        /// <param name="obj">Microsoft WMI supplied instance of class </param>
        public MSiSCSIInitiator_LUNList(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>  Returns a collection of MSiSCSIInitiator_LUNList instances. </summary>
        /// <param name="computerName">
        /// The hostname or IP address of the WMI provider computer.
        /// </param>
        /// <param name="filter">
        /// WQL condition string used to filter collection, example: "Size >= 2000000 and Size &lt;= 2400000"
        /// </param>
        /// <param name="connectTimeout">
        /// Timeout value in minutes while connecting to the WMI provider computer. The default is 20 minutes.
        /// </param>
        /// <returns>Collection of MSiSCSIInitiator_LUNList instances.</returns>
        public static System.Collections.Generic.IList<MSiSCSIInitiator_LUNList>
            GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSiSCSIInitiator_LUNList> instances
                    = new System.Collections.Generic.List<MSiSCSIInitiator_LUNList>();

            System.Management.ManagementScope managementScope
                    = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            managementScope.Connect();

            System.Management.ObjectQuery q
                = new System.Management.ObjectQuery("select * from MSiSCSIInitiator_LUNList"
                    + ((string.IsNullOrEmpty(filter)) ? "" : " where " + filter));
            
            System.Management.ManagementObjectSearcher objectSearcher
                    = new System.Management.ManagementObjectSearcher(managementScope, q);
            objectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            System.Management.ManagementObjectCollection moc = objectSearcher.Get();

            foreach (System.Management.ManagementObject o in moc)
            {
                instances.Add(new MSiSCSIInitiator_LUNList(o)); 
            }

            return instances;
        }
    }
    
    /// <summary>  HDAudioControllerErrorStatus </summary>
    public class HDAudioControllerErrorStatus
    {
        /// <summary> ManagementObject object </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary> CorbMemoryError: { read (get), write (set) } </summary>
        public uint? CorbMemoryError
        {
            get { return ManagementObject["CorbMemoryError"] as uint?; }
            set { ManagementObject["CorbMemoryError"] = value; }
        }
        
        /// <summary> RirbFifoOverrun: { read (get), write (set) } </summary>
        public uint? RirbFifoOverrun
        {
            get { return ManagementObject["RirbFifoOverrun"] as uint?; }
            set { ManagementObject["RirbFifoOverrun"] = value; }
        }
        
        /// <summary>
        /// Constructor of HDAudioControllerErrorStatus class.
        /// </summary>
        /// <param name="obj">Microsoft WMI supplied instance of class </param>
        public HDAudioControllerErrorStatus(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>  Returns a collection of HDAudioControllerErrorStatus instances. </summary>
        /// <param name="computerName">
        /// The hostname or IP address of the WMI provider computer.
        /// </param>
        /// <param name="filter">
        /// WQL condition string used to filter collection, example: "Size >= 2000000 and Size &lt;= 2400000"
        /// </param>
        /// <param name="connectTimeout">
        /// Timeout value in minutes while connecting to the WMI provider computer. The default is 20 minutes.
        /// </param>
        /// <returns>Collection of HDAudioControllerErrorStatus instances.</returns>
        public static System.Collections.Generic.IList<HDAudioControllerErrorStatus>
            GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            System.Collections.Generic.List<HDAudioControllerErrorStatus> instances
                    = new System.Collections.Generic.List<HDAudioControllerErrorStatus>();

            System.Management.ManagementScope managementScope
                    = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            managementScope.Connect();

            System.Management.ObjectQuery q
                = new System.Management.ObjectQuery("select * from HDAudioControllerErrorStatus"
                    + ((string.IsNullOrEmpty(filter)) ? "" : " where " + filter));
            
            System.Management.ManagementObjectSearcher objectSearcher
                    = new System.Management.ManagementObjectSearcher(managementScope, q);
            objectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            System.Management.ManagementObjectCollection moc = objectSearcher.Get();

            foreach (System.Management.ManagementObject o in moc)
            {
                instances.Add(new HDAudioControllerErrorStatus(o)); 
            }

            return instances;
        }
    }
    
    /// <summary>  INTEL_CTS_TO_SELF_OID </summary>
    public class INTEL_CTS_TO_SELF_OID
    {
        /// <summary> ManagementObject object </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary> Active: { read (get), write (set) } </summary>
        public bool? Active
        {
            get { return ManagementObject["Active"] as bool?; }
            set { ManagementObject["Active"] = value; }
        }
        
        /// <summary> CtsToSelf: { read (get), write (set) } </summary>
        public byte? CtsToSelf
        {
            get { return ManagementObject["CtsToSelf"] as byte?; }
            set { ManagementObject["CtsToSelf"] = value; }
        }
        
        /// <summary> InstanceName: { read (get), write (set) } </summary>
        public string InstanceName
        {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }
        
        /// <summary>
        /// Constructor of INTEL_CTS_TO_SELF_OID class.
        /// </summary>
        /// <param name="obj">Microsoft WMI supplied instance of class </param>
        public INTEL_CTS_TO_SELF_OID(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>  Returns a collection of INTEL_CTS_TO_SELF_OID instances. </summary>
        /// <param name="computerName">
        /// The hostname or IP address of the WMI provider computer.
        /// </param>
        /// <param name="filter">
        /// WQL condition string used to filter collection, example: "Size >= 2000000 and Size &lt;= 2400000"
        /// </param>
        /// <param name="connectTimeout">
        /// Timeout value in minutes while connecting to the WMI provider computer. The default is 20 minutes.
        /// </param>
        /// <returns>Collection of INTEL_CTS_TO_SELF_OID instances.</returns>
        public static System.Collections.Generic.IList<INTEL_CTS_TO_SELF_OID>
            GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            System.Collections.Generic.List<INTEL_CTS_TO_SELF_OID> instances
                    = new System.Collections.Generic.List<INTEL_CTS_TO_SELF_OID>();

            System.Management.ManagementScope managementScope
                    = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            managementScope.Connect();

            System.Management.ObjectQuery q
                = new System.Management.ObjectQuery("select * from INTEL_CTS_TO_SELF_OID"
                    + ((string.IsNullOrEmpty(filter)) ? "" : " where " + filter));
            
            System.Management.ManagementObjectSearcher objectSearcher
                    = new System.Management.ManagementObjectSearcher(managementScope, q);
            objectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            System.Management.ManagementObjectCollection moc = objectSearcher.Get();

            foreach (System.Management.ManagementObject o in moc)
            {
                instances.Add(new INTEL_CTS_TO_SELF_OID(o)); 
            }

            return instances;
        }
    }
    
    /// <summary>  Lenovo_AssetIDElement </summary>
    public class Lenovo_AssetIDElement
    {
        /// <summary> ManagementObject object </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// Constructor of Lenovo_AssetIDElement class.
        /// </summary>
        /// <param name="obj">Microsoft WMI supplied instance of class </param>
        public Lenovo_AssetIDElement(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>  Returns a collection of Lenovo_AssetIDElement instances. </summary>
        /// <param name="computerName">
        /// The hostname or IP address of the WMI provider computer.
        /// </param>
        /// <param name="filter">
        /// WQL condition string used to filter collection, example: "Size >= 2000000 and Size &lt;= 2400000"
        /// </param>
        /// <param name="connectTimeout">
        /// Timeout value in minutes while connecting to the WMI provider computer. The default is 20 minutes.
        /// </param>
        /// <returns>Collection of Lenovo_AssetIDElement instances.</returns>
        public static System.Collections.Generic.IList<Lenovo_AssetIDElement>
            GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            System.Collections.Generic.List<Lenovo_AssetIDElement> instances
                    = new System.Collections.Generic.List<Lenovo_AssetIDElement>();

            System.Management.ManagementScope managementScope
                    = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            managementScope.Connect();

            System.Management.ObjectQuery q
                = new System.Management.ObjectQuery("select * from Lenovo_AssetIDElement"
                    + ((string.IsNullOrEmpty(filter)) ? "" : " where " + filter));
            
            System.Management.ManagementObjectSearcher objectSearcher
                    = new System.Management.ManagementObjectSearcher(managementScope, q);
            objectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            System.Management.ManagementObjectCollection moc = objectSearcher.Get();

            foreach (System.Management.ManagementObject o in moc)
            {
                instances.Add(new Lenovo_AssetIDElement(o)); 
            }

            return instances;
        }
    }
    
    /// <summary>  Lenovo_AssetIdByteWrite </summary>
    public class Lenovo_AssetIdByteWrite
    {
        /// <summary> ManagementObject object </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary> Active: { read (get), write (set) } </summary>
        public bool? Active
        {
            get { return ManagementObject["Active"] as bool?; }
            set { ManagementObject["Active"] = value; }
        }
        
        /// <summary> InstanceName: { read (get), write (set) } </summary>
        public string InstanceName
        {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }
        
        /// <summary>
        /// Constructor of Lenovo_AssetIdByteWrite class.
        /// </summary>
        /// <param name="obj">Microsoft WMI supplied instance of class </param>
        public Lenovo_AssetIdByteWrite(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>  Returns a collection of Lenovo_AssetIdByteWrite instances. </summary>
        /// <param name="computerName">
        /// The hostname or IP address of the WMI provider computer.
        /// </param>
        /// <param name="filter">
        /// WQL condition string used to filter collection, example: "Size >= 2000000 and Size &lt;= 2400000"
        /// </param>
        /// <param name="connectTimeout">
        /// Timeout value in minutes while connecting to the WMI provider computer. The default is 20 minutes.
        /// </param>
        /// <returns>Collection of Lenovo_AssetIdByteWrite instances.</returns>
        public static System.Collections.Generic.IList<Lenovo_AssetIdByteWrite>
            GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            System.Collections.Generic.List<Lenovo_AssetIdByteWrite> instances
                    = new System.Collections.Generic.List<Lenovo_AssetIdByteWrite>();

            System.Management.ManagementScope managementScope
                    = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            managementScope.Connect();

            System.Management.ObjectQuery q
                = new System.Management.ObjectQuery("select * from Lenovo_AssetIdByteWrite"
                    + ((string.IsNullOrEmpty(filter)) ? "" : " where " + filter));
            
            System.Management.ManagementObjectSearcher objectSearcher
                    = new System.Management.ManagementObjectSearcher(managementScope, q);
            objectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            System.Management.ManagementObjectCollection moc = objectSearcher.Get();

            foreach (System.Management.ManagementObject o in moc)
            {
                instances.Add(new Lenovo_AssetIdByteWrite(o)); 
            }

            return instances;
        }

        /// <summary>  Method used to invoke AssetIdByteWrite </summary>
        /// <param name="parameter">
        /// Tag id list excluded index 0..5
        /// </param>
        /// <returns>reserved</returns>
        public uint? AssetIdByteWrite(uint? parameter)
        {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("AssetIdByteWrite");
            inParams["parameter"] = parameter;
            System.Management.ManagementBaseObject OutMethodParams = ManagementObject.InvokeMethod("AssetIdByteWrite", inParams, null);
            return OutMethodParams["return"] as uint?;
        }
    }
    
    /// <summary>  Lenovo_AssetIdByteRead </summary>
    public class Lenovo_AssetIdByteRead
    {
        /// <summary> ManagementObject object </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary> Active: { read (get), write (set) } </summary>
        public bool? Active
        {
            get { return ManagementObject["Active"] as bool?; }
            set { ManagementObject["Active"] = value; }
        }
        
        /// <summary> InstanceName: { read (get), write (set) } </summary>
        public string InstanceName
        {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }
        
        /// <summary>
        /// Constructor of Lenovo_AssetIdByteRead class.
        /// </summary>
        /// <param name="obj">Microsoft WMI supplied instance of class </param>
        public Lenovo_AssetIdByteRead(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>  Returns a collection of Lenovo_AssetIdByteRead instances. </summary>
        /// <param name="computerName">
        /// The hostname or IP address of the WMI provider computer.
        /// </param>
        /// <param name="filter">
        /// WQL condition string used to filter collection, example: "Size >= 2000000 and Size &lt;= 2400000"
        /// </param>
        /// <param name="connectTimeout">
        /// Timeout value in minutes while connecting to the WMI provider computer. The default is 20 minutes.
        /// </param>
        /// <returns>Collection of Lenovo_AssetIdByteRead instances.</returns>
        public static System.Collections.Generic.IList<Lenovo_AssetIdByteRead>
            GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            System.Collections.Generic.List<Lenovo_AssetIdByteRead> instances
                    = new System.Collections.Generic.List<Lenovo_AssetIdByteRead>();

            System.Management.ManagementScope managementScope
                    = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            managementScope.Connect();

            System.Management.ObjectQuery q
                = new System.Management.ObjectQuery("select * from Lenovo_AssetIdByteRead"
                    + ((string.IsNullOrEmpty(filter)) ? "" : " where " + filter));
            
            System.Management.ManagementObjectSearcher objectSearcher
                    = new System.Management.ManagementObjectSearcher(managementScope, q);
            objectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            System.Management.ManagementObjectCollection moc = objectSearcher.Get();

            foreach (System.Management.ManagementObject o in moc)
            {
                instances.Add(new Lenovo_AssetIdByteRead(o)); 
            }

            return instances;
        }

        /// <summary>  Method used to invoke AssetIdByteRead </summary>
        /// <param name="parameter">
        /// Tag id list excluded index 0..5
        /// </param>
        /// <returns>reserved</returns>
        public uint? AssetIdByteRead(uint? parameter)
        {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("AssetIdByteRead");
            inParams["parameter"] = parameter;
            System.Management.ManagementBaseObject OutMethodParams = ManagementObject.InvokeMethod("AssetIdByteRead", inParams, null);
            return OutMethodParams["return"] as uint?;
        }

        /// <summary>  Method used to invoke AssetIdBlockAttrGet </summary>
        /// <param name="parameter">
        /// Tag id list
        /// </param>
        /// <returns>reserved</returns>
        public uint? AssetIdBlockAttrGet(uint? parameter)
        {
            System.Management.ManagementBaseObject inParams = ManagementObject.GetMethodParameters("AssetIdBlockAttrGet");
            inParams["parameter"] = parameter;
            System.Management.ManagementBaseObject OutMethodParams = ManagementObject.InvokeMethod("AssetIdBlockAttrGet", inParams, null);
            return OutMethodParams["return"] as uint?;
        }
    }
    
    /// <summary>  MS_SMHBA_PORTLUN </summary>
    public class MS_SMHBA_PORTLUN
    {
        /// <summary> ManagementObject object </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary> domainPortWWN: { read (get), write (set) } </summary>
        public byte?[] domainPortWWN
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["domainPortWWN"]); }
            set { ManagementObject["domainPortWWN"] = value; }
        }
        
        /// <summary> PortWWN: { read (get), write (set) } </summary>
        public byte?[] PortWWN
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["PortWWN"]); }
            set { ManagementObject["PortWWN"] = value; }
        }
        
        /// <summary> TargetLun: { read (get), write (set) } </summary>
        public ulong? TargetLun
        {
            get { return ManagementObject["TargetLun"] as ulong?; }
            set { ManagementObject["TargetLun"] = value; }
        }
        
        /// <summary>
        /// Constructor of MS_SMHBA_PORTLUN class.
        /// </summary>
        /// <param name="obj">Microsoft WMI supplied instance of class </param>
        public MS_SMHBA_PORTLUN(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>  Returns a collection of MS_SMHBA_PORTLUN instances. </summary>
        /// <param name="computerName">
        /// The hostname or IP address of the WMI provider computer.
        /// </param>
        /// <param name="filter">
        /// WQL condition string used to filter collection, example: "Size >= 2000000 and Size &lt;= 2400000"
        /// </param>
        /// <param name="connectTimeout">
        /// Timeout value in minutes while connecting to the WMI provider computer. The default is 20 minutes.
        /// </param>
        /// <returns>Collection of MS_SMHBA_PORTLUN instances.</returns>
        public static System.Collections.Generic.IList<MS_SMHBA_PORTLUN>
            GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            System.Collections.Generic.List<MS_SMHBA_PORTLUN> instances
                    = new System.Collections.Generic.List<MS_SMHBA_PORTLUN>();

            System.Management.ManagementScope managementScope
                    = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            managementScope.Connect();

            System.Management.ObjectQuery q
                = new System.Management.ObjectQuery("select * from MS_SMHBA_PORTLUN"
                    + ((string.IsNullOrEmpty(filter)) ? "" : " where " + filter));
            
            System.Management.ManagementObjectSearcher objectSearcher
                    = new System.Management.ManagementObjectSearcher(managementScope, q);
            objectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            System.Management.ManagementObjectCollection moc = objectSearcher.Get();

            foreach (System.Management.ManagementObject o in moc)
            {
                instances.Add(new MS_SMHBA_PORTLUN(o)); 
            }

            return instances;
        }
    }
    
    /// <summary>  MSiSCSI_NICConfig </summary>
    public class MSiSCSI_NICConfig
    {
        /// <summary> ManagementObject object </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary> Active: { read (get), write (set) } </summary>
        public bool? Active
        {
            get { return ManagementObject["Active"] as bool?; }
            set { ManagementObject["Active"] = value; }
        }
        
        /// <summary> InstanceName: { read (get), write (set) } </summary>
        public string InstanceName
        {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }
        
        /// <summary> LinkSpeed: { read (get), write (set) } </summary>
        public uint? LinkSpeed
        {
            get { return ManagementObject["LinkSpeed"] as uint?; }
            set { ManagementObject["LinkSpeed"] = value; }
        }
        
        /// <summary> LinkState: { read (get), write (set) } </summary>
        public uint? LinkState
        {
            get { return ManagementObject["LinkState"] as uint?; }
            set { ManagementObject["LinkState"] = value; }
        }
        
        /// <summary> MacAddress: { read (get), write (set) } </summary>
        public byte?[] MacAddress
        {
            get { return MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableByteArray(ManagementObject["MacAddress"]); }
            set { ManagementObject["MacAddress"] = value; }
        }
        
        /// <summary> MaxFrameSize: { read (get), write (set) } </summary>
        public uint? MaxFrameSize
        {
            get { return ManagementObject["MaxFrameSize"] as uint?; }
            set { ManagementObject["MaxFrameSize"] = value; }
        }
        
        /// <summary> MaxLinkSpeed: { read (get), write (set) } </summary>
        public uint? MaxLinkSpeed
        {
            get { return ManagementObject["MaxLinkSpeed"] as uint?; }
            set { ManagementObject["MaxLinkSpeed"] = value; }
        }
        
        /// <summary>
        /// Constructor of MSiSCSI_NICConfig class.
        /// </summary>
        /// <param name="obj">Microsoft WMI supplied instance of class </param>
        public MSiSCSI_NICConfig(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>  Returns a collection of MSiSCSI_NICConfig instances. </summary>
        /// <param name="computerName">
        /// The hostname or IP address of the WMI provider computer.
        /// </param>
        /// <param name="filter">
        /// WQL condition string used to filter collection, example: "Size >= 2000000 and Size &lt;= 2400000"
        /// </param>
        /// <param name="connectTimeout">
        /// Timeout value in minutes while connecting to the WMI provider computer. The default is 20 minutes.
        /// </param>
        /// <returns>Collection of MSiSCSI_NICConfig instances.</returns>
        public static System.Collections.Generic.IList<MSiSCSI_NICConfig>
            GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            System.Collections.Generic.List<MSiSCSI_NICConfig> instances
                    = new System.Collections.Generic.List<MSiSCSI_NICConfig>();

            System.Management.ManagementScope managementScope
                    = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\WMI");
            managementScope.Connect();

            System.Management.ObjectQuery q
                = new System.Management.ObjectQuery("select * from MSiSCSI_NICConfig"
                    + ((string.IsNullOrEmpty(filter)) ? "" : " where " + filter));
            
            System.Management.ManagementObjectSearcher objectSearcher
                    = new System.Management.ManagementObjectSearcher(managementScope, q);
            objectSearcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            System.Management.ManagementObjectCollection moc = objectSearcher.Get();

            foreach (System.Management.ManagementObject o in moc)
            {
                instances.Add(new MSiSCSI_NICConfig(o)); 
            }

            return instances;
        }
    }
    #endregion
}
