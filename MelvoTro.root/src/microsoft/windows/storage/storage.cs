namespace MelvoTro.root.microsoft.windows.storage {
    using System;
    using System.ComponentModel;
    using System.Collections;
    using System.Management;
    
    
    /// <summary>
    /// Provides access to MSFT_StorageFaultDomain WMI class in root\Microsoft\Windows\Storage namespace
    /// </summary>
    public class MSFT_StorageFaultDomain {
        
        public ManagementObject ManagementObject {get; set;}
        
        /// <summary>
        /// <para>Property Description of type(s) <c>System.String</c></para>
        /// <para>Specifies a friendly description for the element being managed.</para>
        /// </summary>
        public string Description {
            get {
                return ManagementObject["Description"] as System.String;
            }
            set {
                this.ManagementObject["Description"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property FriendlyName of type(s) <c>System.String</c></para>
        /// <para>Specifies the friendly name of the element being managed.</para>
        /// </summary>
        public string FriendlyName {
            get {
                return ManagementObject["FriendlyName"] as System.String;
            }
            set {
                this.ManagementObject["FriendlyName"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property HealthStatus of type(s) <c>System.UInt32</c></para>
        /// <para>The health status of the element being managed.</para>
        /// </summary>
        public System.Nullable<uint> HealthStatus {
            get {
                System.Nullable<uint> value = ManagementObject["HealthStatus"] as System.Nullable<uint>;

                return value;
            }
            set {
                this.ManagementObject["HealthStatus"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property Manufacturer of type(s) <c>System.String</c></para>
        /// <para>Specifies the manufacturer of the element being managed.</para>
        /// </summary>
        public string Manufacturer {
            get {
                return ManagementObject["Manufacturer"] as System.String;
            }
            set {
                this.ManagementObject["Manufacturer"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property Model of type(s) <c>System.String</c></para>
        /// <para>Specifies the model of the element being managed.</para>
        /// </summary>
        public string Model {
            get {
                return ManagementObject["Model"] as System.String;
            }
            set {
                this.ManagementObject["Model"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property ObjectId of type(s) <c>System.String</c></para>
        /// <para>Specifies the unique identifier for the management object.</para>
        /// </summary>
        public string ObjectId {
            get {
                return ManagementObject["ObjectId"] as System.String;
            }
            set {
                this.ManagementObject["ObjectId"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property OperationalStatus of type(s) <c>System.UInt32</c></para>
        /// <para>The operational status of the element being managed.</para>
        /// </summary>
        public System.Nullable<uint>[] OperationalStatus {
            get {
                System.Nullable<uint>[] value = MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["OperationalStatus"]);

                return value;
            }
            set {
                this.ManagementObject["OperationalStatus"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property PassThroughClass of type(s) <c>System.String</c></para>
        /// <para>Specifies the name of the class of the proprietary MI provider that is serving as the underlying source of data for a proxy MI provider.</para>
        /// </summary>
        public string PassThroughClass {
            get {
                return ManagementObject["PassThroughClass"] as System.String;
            }
            set {
                this.ManagementObject["PassThroughClass"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property PassThroughIds of type(s) <c>System.String</c></para>
        /// </summary>
        public string PassThroughIds {
            get {
                return ManagementObject["PassThroughIds"] as System.String;
            }
            set {
                this.ManagementObject["PassThroughIds"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property PassThroughNamespace of type(s) <c>System.String</c></para>
        /// <para>Specifies the namespace name of the proprietary MI provider that is serving as the underlying source of data for a proxy MI provider.</para>
        /// </summary>
        public string PassThroughNamespace {
            get {
                return ManagementObject["PassThroughNamespace"] as System.String;
            }
            set {
                this.ManagementObject["PassThroughNamespace"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property PassThroughServer of type(s) <c>System.String</c></para>
        /// <para>Specifies the IP address, or DNS name of a remote system when using a proxying MI provider. Set to NULL, or localhost when the proprietary provider is local.</para>
        /// </summary>
        public string PassThroughServer {
            get {
                return ManagementObject["PassThroughServer"] as System.String;
            }
            set {
                this.ManagementObject["PassThroughServer"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property PhysicalLocation of type(s) <c>System.String</c></para>
        /// <para>Specifies the physical location of the element being managed.</para>
        /// </summary>
        public string PhysicalLocation {
            get {
                return ManagementObject["PhysicalLocation"] as System.String;
            }
            set {
                this.ManagementObject["PhysicalLocation"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property SerialNumber of type(s) <c>System.String</c></para>
        /// <para>Specifies the serial number of the element being managed.</para>
        /// </summary>
        public string SerialNumber {
            get {
                return ManagementObject["SerialNumber"] as System.String;
            }
            set {
                this.ManagementObject["SerialNumber"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property UniqueId of type(s) <c>System.String</c></para>
        /// <para>Specifies a vendor-specific identifier to uniquely identify the object.</para>
        /// </summary>
        public string UniqueId {
            get {
                return ManagementObject["UniqueId"] as System.String;
            }
            set {
                this.ManagementObject["UniqueId"] = value;
            }
        }

        /// <summary>A public constructor for the MSFT_StorageFaultDomain class.</summary>
        public MSFT_StorageFaultDomain(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns a list of the MSFT_StorageFaultDomain instances.
        /// </summary>
        /// <param name="computerName">A string indicating the name of the computer on which the query is to be performed.</param>
        /// <param name="filter">A string representing the WQL select filter to be added to the "select * from MSFT_StorageFaultDomain" query text.</param>
        /// <param name="connectTimeout">Time-out (in minutes) to use for the query.</param>
        public static System.Collections.Generic.IList<MSFT_StorageFaultDomain> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var retval = new System.Collections.Generic.List<MSFT_StorageFaultDomain>();

            System.Management.ManagementScope mgmtScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            mgmtScope.Connect();
            ObjectQuery objectQuery = new ObjectQuery("select * from MSFT_StorageFaultDomain" + (string.IsNullOrEmpty(filter) ? string.Empty : " where " + filter));
            using (ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(mgmtScope, objectQuery))
            {
                //Set the timeout
                objectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection results = objectSearcher.Get())
                {
                    foreach (ManagementObject result in results)
                    {
                        retval.Add(new MSFT_StorageFaultDomain(result));
                    }
                }
            }

            return retval;
        }
    }
    /// <summary>
    /// Provides access to MSFT_StorageScaleUnit WMI class in root\Microsoft\Windows\Storage namespace
    /// </summary>
    public class MSFT_StorageScaleUnit {
        
        public ManagementObject ManagementObject {get; set;}
        
        /// <summary>
        /// <para>Property Description of type(s) <c>System.String</c></para>
        /// <para>Specifies a friendly description for the element being managed.</para>
        /// </summary>
        public string Description {
            get {
                return ManagementObject["Description"] as System.String;
            }
            set {
                this.ManagementObject["Description"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property FriendlyName of type(s) <c>System.String</c></para>
        /// <para>Specifies the friendly name of the element being managed.</para>
        /// </summary>
        public string FriendlyName {
            get {
                return ManagementObject["FriendlyName"] as System.String;
            }
            set {
                this.ManagementObject["FriendlyName"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property HealthStatus of type(s) <c>System.UInt32</c></para>
        /// <para>The health status of the element being managed.</para>
        /// </summary>
        public System.Nullable<uint> HealthStatus {
            get {
                System.Nullable<uint> value = ManagementObject["HealthStatus"] as System.Nullable<uint>;

                return value;
            }
            set {
                this.ManagementObject["HealthStatus"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property Manufacturer of type(s) <c>System.String</c></para>
        /// <para>Specifies the manufacturer of the element being managed.</para>
        /// </summary>
        public string Manufacturer {
            get {
                return ManagementObject["Manufacturer"] as System.String;
            }
            set {
                this.ManagementObject["Manufacturer"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property Model of type(s) <c>System.String</c></para>
        /// <para>Specifies the model of the element being managed.</para>
        /// </summary>
        public string Model {
            get {
                return ManagementObject["Model"] as System.String;
            }
            set {
                this.ManagementObject["Model"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property ObjectId of type(s) <c>System.String</c></para>
        /// <para>Specifies the unique identifier for the management object.</para>
        /// </summary>
        public string ObjectId {
            get {
                return ManagementObject["ObjectId"] as System.String;
            }
            set {
                this.ManagementObject["ObjectId"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property OperationalStatus of type(s) <c>System.UInt32</c></para>
        /// <para>The operational status of the element being managed.</para>
        /// </summary>
        public System.Nullable<uint>[] OperationalStatus {
            get {
                System.Nullable<uint>[] value = MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["OperationalStatus"]);

                return value;
            }
            set {
                this.ManagementObject["OperationalStatus"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property PassThroughClass of type(s) <c>System.String</c></para>
        /// <para>Specifies the name of the class of the proprietary MI provider that is serving as the underlying source of data for a proxy MI provider.</para>
        /// </summary>
        public string PassThroughClass {
            get {
                return ManagementObject["PassThroughClass"] as System.String;
            }
            set {
                this.ManagementObject["PassThroughClass"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property PassThroughIds of type(s) <c>System.String</c></para>
        /// </summary>
        public string PassThroughIds {
            get {
                return ManagementObject["PassThroughIds"] as System.String;
            }
            set {
                this.ManagementObject["PassThroughIds"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property PassThroughNamespace of type(s) <c>System.String</c></para>
        /// <para>Specifies the namespace name of the proprietary MI provider that is serving as the underlying source of data for a proxy MI provider.</para>
        /// </summary>
        public string PassThroughNamespace {
            get {
                return ManagementObject["PassThroughNamespace"] as System.String;
            }
            set {
                this.ManagementObject["PassThroughNamespace"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property PassThroughServer of type(s) <c>System.String</c></para>
        /// <para>Specifies the IP address, or DNS name of a remote system when using a proxying MI provider. Set to NULL, or localhost when the proprietary provider is local.</para>
        /// </summary>
        public string PassThroughServer {
            get {
                return ManagementObject["PassThroughServer"] as System.String;
            }
            set {
                this.ManagementObject["PassThroughServer"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property PhysicalLocation of type(s) <c>System.String</c></para>
        /// <para>Specifies the physical location of the element being managed.</para>
        /// </summary>
        public string PhysicalLocation {
            get {
                return ManagementObject["PhysicalLocation"] as System.String;
            }
            set {
                this.ManagementObject["PhysicalLocation"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property SerialNumber of type(s) <c>System.String</c></para>
        /// <para>Specifies the serial number of the element being managed.</para>
        /// </summary>
        public string SerialNumber {
            get {
                return ManagementObject["SerialNumber"] as System.String;
            }
            set {
                this.ManagementObject["SerialNumber"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property UniqueId of type(s) <c>System.String</c></para>
        /// <para>Specifies a vendor-specific identifier to uniquely identify the object.</para>
        /// </summary>
        public string UniqueId {
            get {
                return ManagementObject["UniqueId"] as System.String;
            }
            set {
                this.ManagementObject["UniqueId"] = value;
            }
        }

        /// <summary>A public constructor for the MSFT_StorageScaleUnit class.</summary>
        public MSFT_StorageScaleUnit(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns a list of the MSFT_StorageScaleUnit instances.
        /// </summary>
        /// <param name="computerName">A string indicating the name of the computer on which the query is to be performed.</param>
        /// <param name="filter">A string representing the WQL select filter to be added to the "select * from MSFT_StorageScaleUnit" query text.</param>
        /// <param name="connectTimeout">Time-out (in minutes) to use for the query.</param>
        public static System.Collections.Generic.IList<MSFT_StorageScaleUnit> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var retval = new System.Collections.Generic.List<MSFT_StorageScaleUnit>();

            System.Management.ManagementScope mgmtScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            mgmtScope.Connect();
            ObjectQuery objectQuery = new ObjectQuery("select * from MSFT_StorageScaleUnit" + (string.IsNullOrEmpty(filter) ? string.Empty : " where " + filter));
            using (ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(mgmtScope, objectQuery))
            {
                //Set the timeout
                objectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection results = objectSearcher.Get())
                {
                    foreach (ManagementObject result in results)
                    {
                        retval.Add(new MSFT_StorageScaleUnit(result));
                    }
                }
            }

            return retval;
        }
    }
    /// <summary>
    /// Provides access to MSFT_StorageEnclosure WMI class in root\Microsoft\Windows\Storage namespace
    /// </summary>
    public class MSFT_StorageEnclosure {
        
        public ManagementObject ManagementObject {get; set;}
        
        /// <summary>
        /// <para>Property CurrentSensorOperationalStatus of type(s) <c>System.UInt32</c></para>
        /// </summary>
        public System.Nullable<uint>[] CurrentSensorOperationalStatus {
            get {
                System.Nullable<uint>[] value = MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["CurrentSensorOperationalStatus"]);

                return value;
            }
            set {
                this.ManagementObject["CurrentSensorOperationalStatus"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property Description of type(s) <c>System.String</c></para>
        /// <para>Specifies a friendly description for the element being managed.</para>
        /// </summary>
        public string Description {
            get {
                return ManagementObject["Description"] as System.String;
            }
            set {
                this.ManagementObject["Description"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property DeviceId of type(s) <c>System.String</c></para>
        /// </summary>
        public string DeviceId {
            get {
                return ManagementObject["DeviceId"] as System.String;
            }
            set {
                this.ManagementObject["DeviceId"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property FanOperationalStatus of type(s) <c>System.UInt32</c></para>
        /// </summary>
        public System.Nullable<uint>[] FanOperationalStatus {
            get {
                System.Nullable<uint>[] value = MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["FanOperationalStatus"]);

                return value;
            }
            set {
                this.ManagementObject["FanOperationalStatus"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property FirmwareVersion of type(s) <c>System.String</c></para>
        /// </summary>
        public string FirmwareVersion {
            get {
                return ManagementObject["FirmwareVersion"] as System.String;
            }
            set {
                this.ManagementObject["FirmwareVersion"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property FriendlyName of type(s) <c>System.String</c></para>
        /// <para>Specifies the friendly name of the element being managed.</para>
        /// </summary>
        public string FriendlyName {
            get {
                return ManagementObject["FriendlyName"] as System.String;
            }
            set {
                this.ManagementObject["FriendlyName"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property HealthStatus of type(s) <c>System.UInt32</c></para>
        /// <para>The health status of the element being managed.</para>
        /// </summary>
        public System.Nullable<uint> HealthStatus {
            get {
                System.Nullable<uint> value = ManagementObject["HealthStatus"] as System.Nullable<uint>;

                return value;
            }
            set {
                this.ManagementObject["HealthStatus"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property IOControllerOperationalStatus of type(s) <c>System.UInt32</c></para>
        /// </summary>
        public System.Nullable<uint>[] IOControllerOperationalStatus {
            get {
                System.Nullable<uint>[] value = MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["IOControllerOperationalStatus"]);

                return value;
            }
            set {
                this.ManagementObject["IOControllerOperationalStatus"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property Manufacturer of type(s) <c>System.String</c></para>
        /// <para>Specifies the manufacturer of the element being managed.</para>
        /// </summary>
        public string Manufacturer {
            get {
                return ManagementObject["Manufacturer"] as System.String;
            }
            set {
                this.ManagementObject["Manufacturer"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property Model of type(s) <c>System.String</c></para>
        /// <para>Specifies the model of the element being managed.</para>
        /// </summary>
        public string Model {
            get {
                return ManagementObject["Model"] as System.String;
            }
            set {
                this.ManagementObject["Model"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property NumberOfSlots of type(s) <c>System.UInt32</c></para>
        /// <para>Number of hardware slots managed by the enclosure</para>
        /// </summary>
        public System.Nullable<uint> NumberOfSlots {
            get {
                System.Nullable<uint> value = ManagementObject["NumberOfSlots"] as System.Nullable<uint>;

                return value;
            }
            set {
                this.ManagementObject["NumberOfSlots"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property ObjectId of type(s) <c>System.String</c></para>
        /// <para>Specifies the unique identifier for the management object.</para>
        /// </summary>
        public string ObjectId {
            get {
                return ManagementObject["ObjectId"] as System.String;
            }
            set {
                this.ManagementObject["ObjectId"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property OperationalStatus of type(s) <c>System.UInt32</c></para>
        /// <para>The operational status of the element being managed.</para>
        /// </summary>
        public System.Nullable<uint>[] OperationalStatus {
            get {
                System.Nullable<uint>[] value = MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["OperationalStatus"]);

                return value;
            }
            set {
                this.ManagementObject["OperationalStatus"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property PassThroughClass of type(s) <c>System.String</c></para>
        /// <para>Specifies the name of the class of the proprietary MI provider that is serving as the underlying source of data for a proxy MI provider.</para>
        /// </summary>
        public string PassThroughClass {
            get {
                return ManagementObject["PassThroughClass"] as System.String;
            }
            set {
                this.ManagementObject["PassThroughClass"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property PassThroughIds of type(s) <c>System.String</c></para>
        /// </summary>
        public string PassThroughIds {
            get {
                return ManagementObject["PassThroughIds"] as System.String;
            }
            set {
                this.ManagementObject["PassThroughIds"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property PassThroughNamespace of type(s) <c>System.String</c></para>
        /// <para>Specifies the namespace name of the proprietary MI provider that is serving as the underlying source of data for a proxy MI provider.</para>
        /// </summary>
        public string PassThroughNamespace {
            get {
                return ManagementObject["PassThroughNamespace"] as System.String;
            }
            set {
                this.ManagementObject["PassThroughNamespace"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property PassThroughServer of type(s) <c>System.String</c></para>
        /// <para>Specifies the IP address, or DNS name of a remote system when using a proxying MI provider. Set to NULL, or localhost when the proprietary provider is local.</para>
        /// </summary>
        public string PassThroughServer {
            get {
                return ManagementObject["PassThroughServer"] as System.String;
            }
            set {
                this.ManagementObject["PassThroughServer"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property PhysicalLocation of type(s) <c>System.String</c></para>
        /// <para>Specifies the physical location of the element being managed.</para>
        /// </summary>
        public string PhysicalLocation {
            get {
                return ManagementObject["PhysicalLocation"] as System.String;
            }
            set {
                this.ManagementObject["PhysicalLocation"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property PowerSupplyOperationalStatus of type(s) <c>System.UInt32</c></para>
        /// </summary>
        public System.Nullable<uint>[] PowerSupplyOperationalStatus {
            get {
                System.Nullable<uint>[] value = MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerSupplyOperationalStatus"]);

                return value;
            }
            set {
                this.ManagementObject["PowerSupplyOperationalStatus"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property SerialNumber of type(s) <c>System.String</c></para>
        /// <para>Specifies the serial number of the element being managed.</para>
        /// </summary>
        public string SerialNumber {
            get {
                return ManagementObject["SerialNumber"] as System.String;
            }
            set {
                this.ManagementObject["SerialNumber"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property TemperatureSensorOperationalStatus of type(s) <c>System.UInt32</c></para>
        /// </summary>
        public System.Nullable<uint>[] TemperatureSensorOperationalStatus {
            get {
                System.Nullable<uint>[] value = MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["TemperatureSensorOperationalStatus"]);

                return value;
            }
            set {
                this.ManagementObject["TemperatureSensorOperationalStatus"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property UniqueId of type(s) <c>System.String</c></para>
        /// <para>Specifies a vendor-specific identifier to uniquely identify the object.</para>
        /// </summary>
        public string UniqueId {
            get {
                return ManagementObject["UniqueId"] as System.String;
            }
            set {
                this.ManagementObject["UniqueId"] = value;
            }
        }
        
        /// <summary>
        /// <para>Property VoltageSensorOperationalStatus of type(s) <c>System.UInt32</c></para>
        /// </summary>
        public System.Nullable<uint>[] VoltageSensorOperationalStatus {
            get {
                System.Nullable<uint>[] value = MelvoTro.root.cimv2.CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["VoltageSensorOperationalStatus"]);

                return value;
            }
            set {
                this.ManagementObject["VoltageSensorOperationalStatus"] = value;
            }
        }

        /// <summary>A public constructor for the MSFT_StorageEnclosure class.</summary>
        public MSFT_StorageEnclosure(System.Management.ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Returns a list of the MSFT_StorageEnclosure instances.
        /// </summary>
        /// <param name="computerName">A string indicating the name of the computer on which the query is to be performed.</param>
        /// <param name="filter">A string representing the WQL select filter to be added to the "select * from MSFT_StorageEnclosure" query text.</param>
        /// <param name="connectTimeout">Time-out (in minutes) to use for the query.</param>
        public static System.Collections.Generic.IList<MSFT_StorageEnclosure> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            var retval = new System.Collections.Generic.List<MSFT_StorageEnclosure>();

            System.Management.ManagementScope mgmtScope = new System.Management.ManagementScope(@"\\" + computerName + @"\Root\Microsoft\Windows\Storage");
            mgmtScope.Connect();
            ObjectQuery objectQuery = new ObjectQuery("select * from MSFT_StorageEnclosure" + (string.IsNullOrEmpty(filter) ? string.Empty : " where " + filter));
            using (ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(mgmtScope, objectQuery))
            {
                //Set the timeout
                objectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (ManagementObjectCollection results = objectSearcher.Get())
                {
                    foreach (ManagementObject result in results)
                    {
                        retval.Add(new MSFT_StorageEnclosure(result));
                    }
                }
            }

            return retval;
        }
        
        /// <param name="Enable">Indicates if the manage element's identification method should be enabled or disabled.</param>
        /// <param name="SlotNumbers">A list of decimal index identifying the slot that must be identified.</param>
        public MSFT_StorageEnclosure_IdentifyElementReturnValue IdentifyElement(System.Nullable<bool> Enable, System.Nullable<uint>[] SlotNumbers) {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("IdentifyElement");
            inParams["Enable"] = Enable;
            inParams["SlotNumbers"] = SlotNumbers;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("IdentifyElement", inParams, null);
            return new MSFT_StorageEnclosure_IdentifyElementReturnValue(outParams);
        }

        /// <param name="PageNumber">Specifies the vendor data page number being requested.</param>
        public MSFT_StorageEnclosure_GetVendorDataReturnValue GetVendorData(System.Nullable<uint> PageNumber) {
            ManagementBaseObject inParams = null;
            inParams = ManagementObject.GetMethodParameters("GetVendorData");
            inParams["PageNumber"] = PageNumber;
            ManagementBaseObject outParams = ManagementObject.InvokeMethod("GetVendorData", inParams, null);
            return new MSFT_StorageEnclosure_GetVendorDataReturnValue(outParams);
        }
        
        /// <summary>
        /// Represents the return value of the MSFT_StorageEnclosure.IdentifyElement() method. The result of invoking the IdentifyElement() method.
        /// </summary>
        public class MSFT_StorageEnclosure_IdentifyElementReturnValue {
            
            public ManagementBaseObject ManagementBaseObject {get; set;}
            
            /// <summary>
            /// <para>Property ExtendedStatus of type(s) <c>MSFT_StorageExtendedStatus</c></para>
            /// </summary>
            public MSFT_StorageExtendedStatus ExtendedStatus {
                get {
                    return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                }
                set {
                    this.ManagementBaseObject["ExtendedStatus"] = value;
                }
            }
            
            /// <summary>
            /// <para>Property ReturnValue of type(s) <c>System.UInt32</c></para>
            /// </summary>
            public System.Nullable<uint> ReturnValue {
                get {
                    System.Nullable<uint> value = ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;

                    return value;
                }
                set {
                    this.ManagementBaseObject["ReturnValue"] = value;
                }
            }

            /// <summary>A public constructor for the MSFT_StorageEnclosure_IdentifyElementReturnValue class.</summary>
            public MSFT_StorageEnclosure_IdentifyElementReturnValue(ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }
        
        /// <summary>
        /// Represents the return value of the MSFT_StorageEnclosure.GetVendorData() method. The result of invoking the GetVendorData() method.
        /// </summary>
        public class MSFT_StorageEnclosure_GetVendorDataReturnValue {
            
            public ManagementBaseObject ManagementBaseObject {get; set;}
            
            /// <summary>
            /// <para>Property ExtendedStatus of type(s) <c>MSFT_StorageExtendedStatus</c></para>
            /// </summary>
            public MSFT_StorageExtendedStatus ExtendedStatus {
                get {
                    return ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                }
                set {
                    this.ManagementBaseObject["ExtendedStatus"] = value;
                }
            }
            
            /// <summary>
            /// <para>Property ReturnValue of type(s) <c>System.UInt32</c></para>
            /// </summary>
            public System.Nullable<uint> ReturnValue {
                get {
                    return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>;
                }
                set {
                    this.ManagementBaseObject["ReturnValue"] = value;
                }
            }
            
            /// <summary>
            /// <para>Property VendorData of type(s) <c>System.String</c></para>
            /// <para>Returned vendor data page.</para>
            /// </summary>
            public string VendorData {
                get {
                    return ManagementBaseObject["VendorData"] as System.String;
                }
                set {
                    this.ManagementBaseObject["VendorData"] = value;
                }
            }

            /// <summary>A public constructor for the MSFT_StorageEnclosure_GetVendorDataReturnValue class.</summary>
            public MSFT_StorageEnclosure_GetVendorDataReturnValue(ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }
    }
}
