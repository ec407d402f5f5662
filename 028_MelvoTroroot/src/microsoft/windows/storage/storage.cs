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
                System.String value = ManagementObject["Description"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["Description"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property FriendlyName of type(s) <c>System.String</c></para>
        /// <para>Specifies the friendly name of the element being managed.</para>
        /// </summary>
        public string FriendlyName {
            get {
                System.String value = ManagementObject["FriendlyName"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["FriendlyName"] = passedValue;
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
                System.Nullable<uint> passedValue = ((System.Nullable<uint>)(value));
                this.ManagementObject["HealthStatus"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property Manufacturer of type(s) <c>System.String</c></para>
        /// <para>Specifies the manufacturer of the element being managed.</para>
        /// </summary>
        public string Manufacturer {
            get {
                System.String value = ManagementObject["Manufacturer"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["Manufacturer"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property Model of type(s) <c>System.String</c></para>
        /// <para>Specifies the model of the element being managed.</para>
        /// </summary>
        public string Model {
            get {
                System.String value = ManagementObject["Model"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["Model"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property ObjectId of type(s) <c>System.String</c></para>
        /// <para>Specifies the unique identifier for the management object.</para>
        /// </summary>
        public string ObjectId {
            get {
                System.String value = ManagementObject["ObjectId"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["ObjectId"] = passedValue;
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
                System.Nullable<uint>[] passedValue = ((System.Nullable<uint>[])(value));
                this.ManagementObject["OperationalStatus"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property PassThroughClass of type(s) <c>System.String</c></para>
        /// <para>Specifies the name of the class of the proprietary MI provider that is serving as the underlying source of data for a proxy MI provider.</para>
        /// </summary>
        public string PassThroughClass {
            get {
                System.String value = ManagementObject["PassThroughClass"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["PassThroughClass"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property PassThroughIds of type(s) <c>System.String</c></para>
        /// </summary>
        public string PassThroughIds {
            get {
                System.String value = ManagementObject["PassThroughIds"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["PassThroughIds"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property PassThroughNamespace of type(s) <c>System.String</c></para>
        /// <para>Specifies the namespace name of the proprietary MI provider that is serving as the underlying source of data for a proxy MI provider.</para>
        /// </summary>
        public string PassThroughNamespace {
            get {
                System.String value = ManagementObject["PassThroughNamespace"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["PassThroughNamespace"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property PassThroughServer of type(s) <c>System.String</c></para>
        /// <para>Specifies the IP address, or DNS name of a remote system when using a proxying MI provider. Set to NULL, or localhost when the proprietary provider is local.</para>
        /// </summary>
        public string PassThroughServer {
            get {
                System.String value = ManagementObject["PassThroughServer"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["PassThroughServer"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property PhysicalLocation of type(s) <c>System.String</c></para>
        /// <para>Specifies the physical location of the element being managed.</para>
        /// </summary>
        public string PhysicalLocation {
            get {
                System.String value = ManagementObject["PhysicalLocation"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["PhysicalLocation"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property SerialNumber of type(s) <c>System.String</c></para>
        /// <para>Specifies the serial number of the element being managed.</para>
        /// </summary>
        public string SerialNumber {
            get {
                System.String value = ManagementObject["SerialNumber"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["SerialNumber"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property UniqueId of type(s) <c>System.String</c></para>
        /// <para>Specifies a vendor-specific identifier to uniquely identify the object.</para>
        /// </summary>
        public string UniqueId {
            get {
                System.String value = ManagementObject["UniqueId"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["UniqueId"] = passedValue;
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
                System.String value = ManagementObject["Description"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["Description"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property FriendlyName of type(s) <c>System.String</c></para>
        /// <para>Specifies the friendly name of the element being managed.</para>
        /// </summary>
        public string FriendlyName {
            get {
                System.String value = ManagementObject["FriendlyName"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["FriendlyName"] = passedValue;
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
                System.Nullable<uint> passedValue = ((System.Nullable<uint>)(value));
                this.ManagementObject["HealthStatus"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property Manufacturer of type(s) <c>System.String</c></para>
        /// <para>Specifies the manufacturer of the element being managed.</para>
        /// </summary>
        public string Manufacturer {
            get {
                System.String value = ManagementObject["Manufacturer"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["Manufacturer"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property Model of type(s) <c>System.String</c></para>
        /// <para>Specifies the model of the element being managed.</para>
        /// </summary>
        public string Model {
            get {
                System.String value = ManagementObject["Model"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["Model"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property ObjectId of type(s) <c>System.String</c></para>
        /// <para>Specifies the unique identifier for the management object.</para>
        /// </summary>
        public string ObjectId {
            get {
                System.String value = ManagementObject["ObjectId"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["ObjectId"] = passedValue;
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
                System.Nullable<uint>[] passedValue = ((System.Nullable<uint>[])(value));
                this.ManagementObject["OperationalStatus"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property PassThroughClass of type(s) <c>System.String</c></para>
        /// <para>Specifies the name of the class of the proprietary MI provider that is serving as the underlying source of data for a proxy MI provider.</para>
        /// </summary>
        public string PassThroughClass {
            get {
                System.String value = ManagementObject["PassThroughClass"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["PassThroughClass"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property PassThroughIds of type(s) <c>System.String</c></para>
        /// </summary>
        public string PassThroughIds {
            get {
                System.String value = ManagementObject["PassThroughIds"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["PassThroughIds"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property PassThroughNamespace of type(s) <c>System.String</c></para>
        /// <para>Specifies the namespace name of the proprietary MI provider that is serving as the underlying source of data for a proxy MI provider.</para>
        /// </summary>
        public string PassThroughNamespace {
            get {
                System.String value = ManagementObject["PassThroughNamespace"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["PassThroughNamespace"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property PassThroughServer of type(s) <c>System.String</c></para>
        /// <para>Specifies the IP address, or DNS name of a remote system when using a proxying MI provider. Set to NULL, or localhost when the proprietary provider is local.</para>
        /// </summary>
        public string PassThroughServer {
            get {
                System.String value = ManagementObject["PassThroughServer"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["PassThroughServer"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property PhysicalLocation of type(s) <c>System.String</c></para>
        /// <para>Specifies the physical location of the element being managed.</para>
        /// </summary>
        public string PhysicalLocation {
            get {
                System.String value = ManagementObject["PhysicalLocation"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["PhysicalLocation"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property SerialNumber of type(s) <c>System.String</c></para>
        /// <para>Specifies the serial number of the element being managed.</para>
        /// </summary>
        public string SerialNumber {
            get {
                System.String value = ManagementObject["SerialNumber"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["SerialNumber"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property UniqueId of type(s) <c>System.String</c></para>
        /// <para>Specifies a vendor-specific identifier to uniquely identify the object.</para>
        /// </summary>
        public string UniqueId {
            get {
                System.String value = ManagementObject["UniqueId"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["UniqueId"] = passedValue;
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
                System.Nullable<uint>[] passedValue = ((System.Nullable<uint>[])(value));
                this.ManagementObject["CurrentSensorOperationalStatus"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property Description of type(s) <c>System.String</c></para>
        /// <para>Specifies a friendly description for the element being managed.</para>
        /// </summary>
        public string Description {
            get {
                System.String value = ManagementObject["Description"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["Description"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property DeviceId of type(s) <c>System.String</c></para>
        /// </summary>
        public string DeviceId {
            get {
                System.String value = ManagementObject["DeviceId"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["DeviceId"] = passedValue;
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
                System.Nullable<uint>[] passedValue = ((System.Nullable<uint>[])(value));
                this.ManagementObject["FanOperationalStatus"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property FirmwareVersion of type(s) <c>System.String</c></para>
        /// </summary>
        public string FirmwareVersion {
            get {
                System.String value = ManagementObject["FirmwareVersion"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["FirmwareVersion"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property FriendlyName of type(s) <c>System.String</c></para>
        /// <para>Specifies the friendly name of the element being managed.</para>
        /// </summary>
        public string FriendlyName {
            get {
                System.String value = ManagementObject["FriendlyName"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["FriendlyName"] = passedValue;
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
                System.Nullable<uint> passedValue = ((System.Nullable<uint>)(value));
                this.ManagementObject["HealthStatus"] = passedValue;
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
                System.Nullable<uint>[] passedValue = ((System.Nullable<uint>[])(value));
                this.ManagementObject["IOControllerOperationalStatus"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property Manufacturer of type(s) <c>System.String</c></para>
        /// <para>Specifies the manufacturer of the element being managed.</para>
        /// </summary>
        public string Manufacturer {
            get {
                System.String value = ManagementObject["Manufacturer"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["Manufacturer"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property Model of type(s) <c>System.String</c></para>
        /// <para>Specifies the model of the element being managed.</para>
        /// </summary>
        public string Model {
            get {
                System.String value = ManagementObject["Model"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["Model"] = passedValue;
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
                System.Nullable<uint> passedValue = ((System.Nullable<uint>)(value));
                this.ManagementObject["NumberOfSlots"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property ObjectId of type(s) <c>System.String</c></para>
        /// <para>Specifies the unique identifier for the management object.</para>
        /// </summary>
        public string ObjectId {
            get {
                System.String value = ManagementObject["ObjectId"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["ObjectId"] = passedValue;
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
                System.Nullable<uint>[] passedValue = ((System.Nullable<uint>[])(value));
                this.ManagementObject["OperationalStatus"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property PassThroughClass of type(s) <c>System.String</c></para>
        /// <para>Specifies the name of the class of the proprietary MI provider that is serving as the underlying source of data for a proxy MI provider.</para>
        /// </summary>
        public string PassThroughClass {
            get {
                System.String value = ManagementObject["PassThroughClass"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["PassThroughClass"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property PassThroughIds of type(s) <c>System.String</c></para>
        /// </summary>
        public string PassThroughIds {
            get {
                System.String value = ManagementObject["PassThroughIds"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["PassThroughIds"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property PassThroughNamespace of type(s) <c>System.String</c></para>
        /// <para>Specifies the namespace name of the proprietary MI provider that is serving as the underlying source of data for a proxy MI provider.</para>
        /// </summary>
        public string PassThroughNamespace {
            get {
                System.String value = ManagementObject["PassThroughNamespace"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["PassThroughNamespace"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property PassThroughServer of type(s) <c>System.String</c></para>
        /// <para>Specifies the IP address, or DNS name of a remote system when using a proxying MI provider. Set to NULL, or localhost when the proprietary provider is local.</para>
        /// </summary>
        public string PassThroughServer {
            get {
                System.String value = ManagementObject["PassThroughServer"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["PassThroughServer"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property PhysicalLocation of type(s) <c>System.String</c></para>
        /// <para>Specifies the physical location of the element being managed.</para>
        /// </summary>
        public string PhysicalLocation {
            get {
                System.String value = ManagementObject["PhysicalLocation"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["PhysicalLocation"] = passedValue;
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
                System.Nullable<uint>[] passedValue = ((System.Nullable<uint>[])(value));
                this.ManagementObject["PowerSupplyOperationalStatus"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property SerialNumber of type(s) <c>System.String</c></para>
        /// <para>Specifies the serial number of the element being managed.</para>
        /// </summary>
        public string SerialNumber {
            get {
                System.String value = ManagementObject["SerialNumber"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["SerialNumber"] = passedValue;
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
                System.Nullable<uint>[] passedValue = ((System.Nullable<uint>[])(value));
                this.ManagementObject["TemperatureSensorOperationalStatus"] = passedValue;
            }
        }
        
        /// <summary>
        /// <para>Property UniqueId of type(s) <c>System.String</c></para>
        /// <para>Specifies a vendor-specific identifier to uniquely identify the object.</para>
        /// </summary>
        public string UniqueId {
            get {
                System.String value = ManagementObject["UniqueId"] as System.String;
                return value;
            }
            set {
                System.String passedValue = ((System.String)(value));
                this.ManagementObject["UniqueId"] = passedValue;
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
                System.Nullable<uint>[] passedValue = ((System.Nullable<uint>[])(value));
                this.ManagementObject["VoltageSensorOperationalStatus"] = passedValue;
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
                    MSFT_StorageExtendedStatus value = ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                    return value;
                }
                set {
                    MSFT_StorageExtendedStatus passedValue = ((MSFT_StorageExtendedStatus)(value));
                    this.ManagementBaseObject["ExtendedStatus"] = passedValue;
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
                    System.Nullable<uint> passedValue = ((System.Nullable<uint>)(value));
                    this.ManagementBaseObject["ReturnValue"] = passedValue;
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
                    MSFT_StorageExtendedStatus value = ManagementBaseObject["ExtendedStatus"] as MSFT_StorageExtendedStatus;
                    return value;
                }
                set {
                    MSFT_StorageExtendedStatus passedValue = ((MSFT_StorageExtendedStatus)(value));
                    this.ManagementBaseObject["ExtendedStatus"] = passedValue;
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
                    System.Nullable<uint> passedValue = ((System.Nullable<uint>)(value));
                    this.ManagementBaseObject["ReturnValue"] = passedValue;
                }
            }
            
            /// <summary>
            /// <para>Property VendorData of type(s) <c>System.String</c></para>
            /// <para>Returned vendor data page.</para>
            /// </summary>
            public string VendorData {
                get {
                    System.String value = ManagementBaseObject["VendorData"] as System.String;
                    return value;
                }
                set {
                    System.String passedValue = ((System.String)(value));
                    this.ManagementBaseObject["VendorData"] = passedValue;
                }
            }

            /// <summary>A public constructor for the MSFT_StorageEnclosure_GetVendorDataReturnValue class.</summary>
            public MSFT_StorageEnclosure_GetVendorDataReturnValue(ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }
    }
}
