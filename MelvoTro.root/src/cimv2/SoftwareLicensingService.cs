using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Management;
using System.Runtime.InteropServices;

namespace MelvoTro.root.cimv2 {
    
    
    /// <summary>
    /// Wrapper class for CIM class: SoftwareLicensingService
    /// </summary>
    public class SoftwareLicensingService {

        /// <summary>CIM class name</summary>
        public const string CimClassName = "SoftwareLicensingService";

        public ManagementObject ManagementObject { get; set; }
		
		/// <summary>Gets or sets CIM property: ClientMachineID</summary>
		public string ClientMachineID {
			get {
				return ManagementObject["ClientMachineID"] as string;
			}
            set {
                ManagementObject["ClientMachineID"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: DiscoveredKeyManagementServiceMachineIpAddress</summary>
		public string DiscoveredKeyManagementServiceMachineIpAddress {
			get {
				return ManagementObject["DiscoveredKeyManagementServiceMachineIpAddress"] as string;
			}
            set {
                ManagementObject["DiscoveredKeyManagementServiceMachineIpAddress"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: DiscoveredKeyManagementServiceMachineName</summary>
		public string DiscoveredKeyManagementServiceMachineName {
			get {
				return ManagementObject["DiscoveredKeyManagementServiceMachineName"] as string;
			}
            set {
                ManagementObject["DiscoveredKeyManagementServiceMachineName"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: DiscoveredKeyManagementServiceMachinePort</summary>
		public uint? DiscoveredKeyManagementServiceMachinePort {
			get {
				return ManagementObject["DiscoveredKeyManagementServiceMachinePort"] as uint?;
			}
            set {
                ManagementObject["DiscoveredKeyManagementServiceMachinePort"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: IsKeyManagementServiceMachine</summary>
		public uint? IsKeyManagementServiceMachine {
			get {
				return ManagementObject["IsKeyManagementServiceMachine"] as uint?;
			}
            set {
                ManagementObject["IsKeyManagementServiceMachine"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: KeyManagementServiceCurrentCount</summary>
		public uint? KeyManagementServiceCurrentCount {
			get {
				return ManagementObject["KeyManagementServiceCurrentCount"] as uint?;
			}
            set {
                ManagementObject["KeyManagementServiceCurrentCount"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: KeyManagementServiceDnsPublishing</summary>
		public bool? KeyManagementServiceDnsPublishing {
			get {
				return ManagementObject["KeyManagementServiceDnsPublishing"] as bool?;
			}
            set {
                ManagementObject["KeyManagementServiceDnsPublishing"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: KeyManagementServiceFailedRequests</summary>
		public uint? KeyManagementServiceFailedRequests {
			get {
				return ManagementObject["KeyManagementServiceFailedRequests"] as uint?;
			}
            set {
                ManagementObject["KeyManagementServiceFailedRequests"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: KeyManagementServiceHostCaching</summary>
		public bool? KeyManagementServiceHostCaching {
			get {
				return ManagementObject["KeyManagementServiceHostCaching"] as bool?;
			}
            set {
                ManagementObject["KeyManagementServiceHostCaching"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: KeyManagementServiceLicensedRequests</summary>
		public uint? KeyManagementServiceLicensedRequests {
			get {
				return ManagementObject["KeyManagementServiceLicensedRequests"] as uint?;
			}
            set {
                ManagementObject["KeyManagementServiceLicensedRequests"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: KeyManagementServiceListeningPort</summary>
		public uint? KeyManagementServiceListeningPort {
			get {
				return ManagementObject["KeyManagementServiceListeningPort"] as uint?;
			}
            set {
                ManagementObject["KeyManagementServiceListeningPort"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: KeyManagementServiceLookupDomain</summary>
		public string KeyManagementServiceLookupDomain {
			get {
				return ManagementObject["KeyManagementServiceLookupDomain"] as string;
			}
            set {
                ManagementObject["KeyManagementServiceLookupDomain"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: KeyManagementServiceLowPriority</summary>
		public bool? KeyManagementServiceLowPriority {
			get {
				return ManagementObject["KeyManagementServiceLowPriority"] as bool?;
			}
            set {
                ManagementObject["KeyManagementServiceLowPriority"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: KeyManagementServiceMachine</summary>
		public string KeyManagementServiceMachine {
			get {
				return ManagementObject["KeyManagementServiceMachine"] as string;
			}
            set {
                ManagementObject["KeyManagementServiceMachine"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: KeyManagementServiceNonGenuineGraceRequests</summary>
		public uint? KeyManagementServiceNonGenuineGraceRequests {
			get {
				return ManagementObject["KeyManagementServiceNonGenuineGraceRequests"] as uint?;
			}
            set {
                ManagementObject["KeyManagementServiceNonGenuineGraceRequests"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: KeyManagementServiceNotificationRequests</summary>
		public uint? KeyManagementServiceNotificationRequests {
			get {
				return ManagementObject["KeyManagementServiceNotificationRequests"] as uint?;
			}
            set {
                ManagementObject["KeyManagementServiceNotificationRequests"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: KeyManagementServiceOOBGraceRequests</summary>
		public uint? KeyManagementServiceOOBGraceRequests {
			get {
				return ManagementObject["KeyManagementServiceOOBGraceRequests"] as uint?;
			}
            set {
                ManagementObject["KeyManagementServiceOOBGraceRequests"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: KeyManagementServiceOOTGraceRequests</summary>
		public uint? KeyManagementServiceOOTGraceRequests {
			get {
				return ManagementObject["KeyManagementServiceOOTGraceRequests"] as uint?;
			}
            set {
                ManagementObject["KeyManagementServiceOOTGraceRequests"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: KeyManagementServicePort</summary>
		public uint? KeyManagementServicePort {
			get {
				return ManagementObject["KeyManagementServicePort"] as uint?;
			}
            set {
                ManagementObject["KeyManagementServicePort"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: KeyManagementServiceProductKeyID</summary>
		public string KeyManagementServiceProductKeyID {
			get {
				return ManagementObject["KeyManagementServiceProductKeyID"] as string;
			}
            set {
                ManagementObject["KeyManagementServiceProductKeyID"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: KeyManagementServiceTotalRequests</summary>
		public uint? KeyManagementServiceTotalRequests {
			get {
				return ManagementObject["KeyManagementServiceTotalRequests"] as uint?;
			}
            set {
                ManagementObject["KeyManagementServiceTotalRequests"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: KeyManagementServiceUnlicensedRequests</summary>
		public uint? KeyManagementServiceUnlicensedRequests {
			get {
				return ManagementObject["KeyManagementServiceUnlicensedRequests"] as uint?;
			}
            set {
                ManagementObject["KeyManagementServiceUnlicensedRequests"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: OA2xBiosMarkerMinorVersion</summary>
		public uint? OA2xBiosMarkerMinorVersion {
			get {
				return ManagementObject["OA2xBiosMarkerMinorVersion"] as uint?;
			}
            set {
                ManagementObject["OA2xBiosMarkerMinorVersion"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: OA2xBiosMarkerStatus</summary>
		public uint? OA2xBiosMarkerStatus {
			get {
				return ManagementObject["OA2xBiosMarkerStatus"] as uint?;
			}
            set {
                ManagementObject["OA2xBiosMarkerStatus"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: OA3xOriginalProductKey</summary>
		public string OA3xOriginalProductKey {
			get {
				return ManagementObject["OA3xOriginalProductKey"] as string;
			}
            set {
                ManagementObject["OA3xOriginalProductKey"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: PolicyCacheRefreshRequired</summary>
		public uint? PolicyCacheRefreshRequired {
			get {
				return ManagementObject["PolicyCacheRefreshRequired"] as uint?;
			}
            set {
                ManagementObject["PolicyCacheRefreshRequired"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: RemainingWindowsReArmCount</summary>
		public uint? RemainingWindowsReArmCount {
			get {
				return ManagementObject["RemainingWindowsReArmCount"] as uint?;
			}
            set {
                ManagementObject["RemainingWindowsReArmCount"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: RequiredClientCount</summary>
		public uint? RequiredClientCount {
			get {
				return ManagementObject["RequiredClientCount"] as uint?;
			}
            set {
                ManagementObject["RequiredClientCount"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: TokenActivationAdditionalInfo</summary>
		public string TokenActivationAdditionalInfo {
			get {
				return ManagementObject["TokenActivationAdditionalInfo"] as string;
			}
            set {
                ManagementObject["TokenActivationAdditionalInfo"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: TokenActivationCertificateThumbprint</summary>
		public string TokenActivationCertificateThumbprint {
			get {
				return ManagementObject["TokenActivationCertificateThumbprint"] as string;
			}
            set {
                ManagementObject["TokenActivationCertificateThumbprint"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: TokenActivationGrantNumber</summary>
		public uint? TokenActivationGrantNumber {
			get {
				return ManagementObject["TokenActivationGrantNumber"] as uint?;
			}
            set {
                ManagementObject["TokenActivationGrantNumber"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: TokenActivationILID</summary>
		public string TokenActivationILID {
			get {
				return ManagementObject["TokenActivationILID"] as string;
			}
            set {
                ManagementObject["TokenActivationILID"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: TokenActivationILVID</summary>
		public uint? TokenActivationILVID {
			get {
				return ManagementObject["TokenActivationILVID"] as uint?;
			}
            set {
                ManagementObject["TokenActivationILVID"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: Version</summary>
		public string Version {
			get {
				return ManagementObject["Version"] as string;
			}
            set {
                ManagementObject["Version"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: VLActivationInterval</summary>
		public uint? VLActivationInterval {
			get {
				return ManagementObject["VLActivationInterval"] as uint?;
			}
            set {
                ManagementObject["VLActivationInterval"] = value;
            }
		}
		
		/// <summary>Gets or sets CIM property: VLRenewalInterval</summary>
		public uint? VLRenewalInterval {
			get {
				return ManagementObject["VLRenewalInterval"] as uint?;
			}
            set {
                ManagementObject["VLRenewalInterval"] = value;
            }
		}

        /// <summary>
        /// Initializes a new instance of the SoftwareLicensingService class. <para>
        /// Constructs a SoftwareLicensingService object from an existing CIM object</para>
        /// </summary>
        /// <param name="obj">CIM Object</param>
        public SoftwareLicensingService(ManagementObject obj) {
            this.ManagementObject = obj;
        }
		
		/// <summary>
		/// Static method: GetInstances(...): Enumerates instances of the SoftwareLicensingService class.
		/// </summary>
		/// <param name="ComputerName">
		///   Remote computer to connect to, defaults to localhost.
		/// </param>
        /// <param name="Filter">WQL filter, without the leading "where" keyword.</param>
        /// <param name="ConnectTimeout"> Timeout specified in minutes before error thrown if connection does not succeed.</param>
		public static IList<SoftwareLicensingService> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
			List<SoftwareLicensingService> list = new List<SoftwareLicensingService>();
			ManagementScope ms = new ManagementScope(string.Format(@"\\{0}\root\cimv2", computerName));
			ms.Connect();
            
            // Default query
            string queryText = "select * from " + CimClassName;

            // Append Filter if found
            if(!string.IsNullOrEmpty(filter))
            {
                queryText += " where " + filter;
            }

			ObjectQuery q = new ObjectQuery(queryText);
			ManagementObjectSearcher searcher = new ManagementObjectSearcher(ms, q);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach (ManagementObject queryObj in searcher.Get()) {
                list.Add(new SoftwareLicensingService(queryObj));
			}
            return list;
        }
		
		/// <summary>
		/// Method Wrapper for: UInt32 InstallProductKey(System.String)
		/// </summary>
		/// <param name="ProductKey">Type: System.String, ProductKey 25-character product key.</param>
		/// <returns>Type: System.UInt32, </returns>
		public UInt32? InstallProductKey(string ProductKey) {
			ManagementBaseObject _params = ManagementObject.GetMethodParameters("InstallProductKey");
			_params["ProductKey"] = ProductKey;
            var outParams = ManagementObject.InvokeMethod("InstallProductKey", _params, null);
			return outParams["ReturnValue"] as UInt32?;
		}
		
		/// <summary>
		/// Method Wrapper for: UInt32 InstallLicense(System.String)
		/// </summary>
		/// <param name="License">Type: System.String, License XML of a licensing object.</param>
		/// <returns>Type: System.UInt32, </returns>
		public UInt32? InstallLicense(string License) {
			ManagementBaseObject _params = ManagementObject.GetMethodParameters("InstallLicense");
			_params["License"] = License;
            var outParams = ManagementObject.InvokeMethod("InstallLicense", _params, null);
			return outParams["ReturnValue"] as UInt32?;
		}
		
		/// <summary>
		/// Method Wrapper for: UInt32 InstallLicensePackage(System.String)
		/// </summary>
		/// <param name="LicensePackage">Type: System.String, Licensing support package.</param>
		/// <returns>Type: System.UInt32, </returns>
		public UInt32? InstallLicensePackage(string LicensePackage) {
			ManagementBaseObject _params = ManagementObject.GetMethodParameters("InstallLicensePackage");
			_params["LicensePackage"] = LicensePackage;
            var outParams = ManagementObject.InvokeMethod("InstallLicensePackage", _params, null);
			return outParams["ReturnValue"] as UInt32?;
		}
		
		/// <summary>
		/// Method Wrapper for: UInt32 SetKeyManagementServiceMachine(System.String)
		/// </summary>
		/// <param name="MachineName">Type: System.String, Host name of a KMS.</param>
		/// <returns>Type: System.UInt32, </returns>
		public UInt32? SetKeyManagementServiceMachine(string MachineName) {
			ManagementBaseObject _params = ManagementObject.GetMethodParameters("SetKeyManagementServiceMachine");
			_params["MachineName"] = MachineName;
            var outParams = ManagementObject.InvokeMethod("SetKeyManagementServiceMachine", _params, null);
			return outParams["ReturnValue"] as UInt32?;
		}
		
		/// <summary>
		/// Method Wrapper for: UInt32 ClearKeyManagementServiceMachine()
		/// </summary>
		/// <returns>Type: System.UInt32, </returns>
		public UInt32? ClearKeyManagementServiceMachine() {
			ManagementBaseObject _params = ManagementObject.GetMethodParameters("ClearKeyManagementServiceMachine");
            var outParams = ManagementObject.InvokeMethod("ClearKeyManagementServiceMachine", _params, null);
			return outParams["ReturnValue"] as UInt32?;
		}
		
		/// <summary>
		/// Method Wrapper for: UInt32 SetKeyManagementServicePort(System.UInt32)
		/// </summary>
		/// <param name="PortNumber">Type: System.UInt32, Port number of a KMS.</param>
		/// <returns>Type: System.UInt32, </returns>
		public UInt32? SetKeyManagementServicePort(UInt32? PortNumber) {
			ManagementBaseObject _params = ManagementObject.GetMethodParameters("SetKeyManagementServicePort");
			_params["PortNumber"] = PortNumber;
            var outParams = ManagementObject.InvokeMethod("SetKeyManagementServicePort", _params, null);
			return outParams["ReturnValue"] as UInt32?;
		}
		
		/// <summary>
		/// Method Wrapper for: UInt32 ClearKeyManagementServicePort()
		/// </summary>
		/// <returns>Type: System.UInt32, </returns>
		public UInt32? ClearKeyManagementServicePort() {
			ManagementBaseObject _params = ManagementObject.GetMethodParameters("ClearKeyManagementServicePort");
            var outParams = ManagementObject.InvokeMethod("ClearKeyManagementServicePort", _params, null);
			return outParams["ReturnValue"] as UInt32?;
		}
		
		/// <summary>
		/// Method Wrapper for: UInt32 SetKeyManagementServiceLookupDomain(System.String)
		/// </summary>
		/// <param name="LookupDomain">Type: System.String, DNS domain of the KMS host.</param>
		/// <returns>Type: System.UInt32, </returns>
		public UInt32? SetKeyManagementServiceLookupDomain(string LookupDomain) {
			ManagementBaseObject _params = ManagementObject.GetMethodParameters("SetKeyManagementServiceLookupDomain");
			_params["LookupDomain"] = LookupDomain;
            var outParams = ManagementObject.InvokeMethod("SetKeyManagementServiceLookupDomain", _params, null);
			return outParams["ReturnValue"] as UInt32?;
		}
		
		/// <summary>
		/// Method Wrapper for: UInt32 ClearKeyManagementServiceLookupDomain()
		/// </summary>
		/// <returns>Type: System.UInt32, </returns>
		public UInt32? ClearKeyManagementServiceLookupDomain() {
			ManagementBaseObject _params = ManagementObject.GetMethodParameters("ClearKeyManagementServiceLookupDomain");
            var outParams = ManagementObject.InvokeMethod("ClearKeyManagementServiceLookupDomain", _params, null);
			return outParams["ReturnValue"] as UInt32?;
		}
		
		/// <summary>
		/// Method Wrapper for: UInt32 SetVLActivationInterval(System.UInt32)
		/// </summary>
		/// <param name="ActivationInterval">Type: System.UInt32, The activation interval (in seconds).</param>
		/// <returns>Type: System.UInt32, </returns>
		public UInt32? SetVLActivationInterval(UInt32? ActivationInterval) {
			ManagementBaseObject _params = ManagementObject.GetMethodParameters("SetVLActivationInterval");
			_params["ActivationInterval"] = ActivationInterval;
            var outParams = ManagementObject.InvokeMethod("SetVLActivationInterval", _params, null);
			return outParams["ReturnValue"] as UInt32?;
		}
		
		/// <summary>
		/// Method Wrapper for: UInt32 SetVLRenewalInterval(System.UInt32)
		/// </summary>
		/// <param name="RenewalInterval">Type: System.UInt32, The renewal interval (in seconds).</param>
		/// <returns>Type: System.UInt32, </returns>
		public UInt32? SetVLRenewalInterval(UInt32? RenewalInterval) {
			ManagementBaseObject _params = ManagementObject.GetMethodParameters("SetVLRenewalInterval");
			_params["RenewalInterval"] = RenewalInterval;
            var outParams = ManagementObject.InvokeMethod("SetVLRenewalInterval", _params, null);
			return outParams["ReturnValue"] as UInt32?;
		}
		
		/// <summary>
		/// Method Wrapper for: UInt32 ClearProductKeyFromRegistry()
		/// </summary>
		/// <returns>Type: System.UInt32, </returns>
		public UInt32? ClearProductKeyFromRegistry() {
			ManagementBaseObject _params = ManagementObject.GetMethodParameters("ClearProductKeyFromRegistry");
            var outParams = ManagementObject.InvokeMethod("ClearProductKeyFromRegistry", _params, null);
			return outParams["ReturnValue"] as UInt32?;
		}
		
		/// <summary>
		/// Method Wrapper for: UInt32 AcquireGenuineTicket(System.String, System.String)
		/// </summary>
		/// <param name="ServerUrl">Type: System.String, The Url of the Genuine Service authority.</param>
		/// <param name="TemplateId">Type: System.String, The template of the mechanism obtaining the ticket.</param>
		/// <returns>Type: System.UInt32, </returns>
		public UInt32? AcquireGenuineTicket(string ServerUrl, string TemplateId) {
			ManagementBaseObject _params = ManagementObject.GetMethodParameters("AcquireGenuineTicket");
			_params["ServerUrl"] = ServerUrl;
			_params["TemplateId"] = TemplateId;
            var outParams = ManagementObject.InvokeMethod("AcquireGenuineTicket", _params, null);
			return outParams["ReturnValue"] as UInt32?;
		}
		
		/// <summary>
		/// Method Wrapper for: UInt32 ReArmWindows()
		/// </summary>
		/// <returns>Type: System.UInt32, </returns>
		public UInt32? ReArmWindows() {
			ManagementBaseObject _params = ManagementObject.GetMethodParameters("ReArmWindows");
            var outParams = ManagementObject.InvokeMethod("ReArmWindows", _params, null);
			return outParams["ReturnValue"] as UInt32?;
		}
		
		/// <summary>
		/// Method Wrapper for: UInt32 ReArmApp(System.String)
		/// </summary>
		/// <param name="ApplicationId">Type: System.String, Application id.</param>
		/// <returns>Type: System.UInt32, </returns>
		public UInt32? ReArmApp(string ApplicationId) {
			ManagementBaseObject _params = ManagementObject.GetMethodParameters("ReArmApp");
			_params["ApplicationId"] = ApplicationId;
            var outParams = ManagementObject.InvokeMethod("ReArmApp", _params, null);
			return outParams["ReturnValue"] as UInt32?;
		}
		
		/// <summary>
		/// Method Wrapper for: UInt32 RefreshLicenseStatus()
		/// </summary>
		/// <returns>Type: System.UInt32, </returns>
		public UInt32? RefreshLicenseStatus() {
			ManagementBaseObject _params = ManagementObject.GetMethodParameters("RefreshLicenseStatus");
            var outParams = ManagementObject.InvokeMethod("RefreshLicenseStatus", _params, null);
			return outParams["ReturnValue"] as UInt32?;
		}
		
		/// <summary>
		/// Method Wrapper for: UInt32 SetKeyManagementServiceListeningPort(System.UInt32)
		/// </summary>
		/// <param name="PortNumber">Type: System.UInt32, </param>
		/// <returns>Type: System.UInt32, </returns>
		public UInt32? SetKeyManagementServiceListeningPort(UInt32? PortNumber) {
			ManagementBaseObject _params = ManagementObject.GetMethodParameters("SetKeyManagementServiceListeningPort");
			_params["PortNumber"] = PortNumber;
            var outParams = ManagementObject.InvokeMethod("SetKeyManagementServiceListeningPort", _params, null);
			return outParams["ReturnValue"] as UInt32?;
		}
		
		/// <summary>
		/// Method Wrapper for: UInt32 ClearKeyManagementServiceListeningPort()
		/// </summary>
		/// <returns>Type: System.UInt32, </returns>
		public UInt32? ClearKeyManagementServiceListeningPort() {
			ManagementBaseObject _params = ManagementObject.GetMethodParameters("ClearKeyManagementServiceListeningPort");
            var outParams = ManagementObject.InvokeMethod("ClearKeyManagementServiceListeningPort", _params, null);
			return outParams["ReturnValue"] as UInt32?;
		}
		
		/// <summary>
		/// Method Wrapper for: UInt32 DisableKeyManagementServiceDnsPublishing(System.Boolean)
		/// </summary>
		/// <param name="DisablePublishing">Type: System.Boolean, True if DNS publishing should be disabled.</param>
		/// <returns>Type: System.UInt32, </returns>
		public UInt32? DisableKeyManagementServiceDnsPublishing(bool? DisablePublishing) {
			ManagementBaseObject _params = ManagementObject.GetMethodParameters("DisableKeyManagementServiceDnsPublishing");
			_params["DisablePublishing"] = DisablePublishing;
            var outParams = ManagementObject.InvokeMethod("DisableKeyManagementServiceDnsPublishing", _params, null);
			return outParams["ReturnValue"] as UInt32?;
		}
		
		/// <summary>
		/// Method Wrapper for: UInt32 EnableKeyManagementServiceLowPriority(System.Boolean)
		/// </summary>
		/// <param name="EnableLowPriority">Type: System.Boolean, Burst mode is enabled if False.</param>
		/// <returns>Type: System.UInt32, </returns>
		public UInt32? EnableKeyManagementServiceLowPriority(bool? EnableLowPriority) {
			ManagementBaseObject _params = ManagementObject.GetMethodParameters("EnableKeyManagementServiceLowPriority");
			_params["EnableLowPriority"] = EnableLowPriority;
            var outParams = ManagementObject.InvokeMethod("EnableKeyManagementServiceLowPriority", _params, null);
			return outParams["ReturnValue"] as UInt32?;
		}
		
		/// <summary>
		/// Method Wrapper for: UInt32 DisableKeyManagementServiceHostCaching(System.Boolean)
		/// </summary>
		/// <param name="DisableCaching">Type: System.Boolean, Host Cache is disabled if True.</param>
		/// <returns>Type: System.UInt32, </returns>
		public UInt32? DisableKeyManagementServiceHostCaching(bool? DisableCaching) {
			ManagementBaseObject _params = ManagementObject.GetMethodParameters("DisableKeyManagementServiceHostCaching");
			_params["DisableCaching"] = DisableCaching;
            var outParams = ManagementObject.InvokeMethod("DisableKeyManagementServiceHostCaching", _params, null);
			return outParams["ReturnValue"] as UInt32?;
		}
		
		/// <summary>
		/// Method Wrapper for: UInt32 GenerateActiveDirectoryOfflineActivationId(System.String)
		/// </summary>
		/// <param name="ProductKey">Type: System.String, Product Key for the activated license</param>
		/// <returns>Type: SoftwareLicensingService_GenerateActiveDirectoryOfflineActivationIdReturnValue, </returns>
		public SoftwareLicensingService_GenerateActiveDirectoryOfflineActivationIdReturnValue GenerateActiveDirectoryOfflineActivationId(string ProductKey) {
			ManagementBaseObject _params = ManagementObject.GetMethodParameters("GenerateActiveDirectoryOfflineActivationId");
			_params["ProductKey"] = ProductKey;
            var outParams = ManagementObject.InvokeMethod("GenerateActiveDirectoryOfflineActivationId", _params, null);
			return new SoftwareLicensingService_GenerateActiveDirectoryOfflineActivationIdReturnValue(outParams);
        }
        
		/// <summary>
		/// Out functions
		/// Function Wrapper for: UInt32 GenerateActiveDirectoryOfflineActivationId(System.String)
		/// </summary>
		public class SoftwareLicensingService_GenerateActiveDirectoryOfflineActivationIdReturnValue {
			public ManagementBaseObject ManagementBaseObject { get; set; }

			/// <summary>Gets or sets CIM property: InstallationID</summary>
			public string InstallationID {
				get {
					return ManagementBaseObject["InstallationID"] as string;
				}
                set {
                    ManagementBaseObject["InstallationID"] = value;
                }
            }

			/// <summary>Gets or sets CIM property: ReturnValue</summary>
			public UInt32? ReturnValue {
				get {
					return ManagementBaseObject["ReturnValue"] as UInt32?;
				}
                set {
                    ManagementBaseObject["ReturnValue"] = value;
                }
            }
            
            public SoftwareLicensingService_GenerateActiveDirectoryOfflineActivationIdReturnValue(ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
        }
		
		/// <summary>
		/// Method Wrapper for: UInt32 DepositActiveDirectoryOfflineActivationConfirmation(System.String, System.String, System.String)
		/// </summary>
		/// <param name="ActivationObjectName">Type: System.String, </param>
		/// <param name="ConfirmationID">Type: System.String, Confirmation ID returned from the clearing house.</param>
		/// <param name="ProductKey">Type: System.String, Product Key for the activated license</param>
		/// <returns>Type: System.UInt32, </returns>
		public UInt32? DepositActiveDirectoryOfflineActivationConfirmation(string ActivationObjectName, string ConfirmationID, string ProductKey) {
			ManagementBaseObject _params = ManagementObject.GetMethodParameters("DepositActiveDirectoryOfflineActivationConfirmation");
			_params["ActivationObjectName"] = ActivationObjectName;
			_params["ConfirmationID"] = ConfirmationID;
			_params["ProductKey"] = ProductKey;
            var outParams = ManagementObject.InvokeMethod("DepositActiveDirectoryOfflineActivationConfirmation", _params, null);
			return outParams["ReturnValue"] as UInt32?;
		}
		
		/// <summary>
		/// Method Wrapper for: UInt32 DoActiveDirectoryOnlineActivation(System.String, System.String)
		/// </summary>
		/// <param name="ActivationObjectName">Type: System.String, Optional</param>
		/// <param name="ProductKey">Type: System.String, Product Key for the activated license</param>
		/// <returns>Type: System.UInt32, </returns>
		public UInt32? DoActiveDirectoryOnlineActivation(string ActivationObjectName, string ProductKey) {
			ManagementBaseObject _params = ManagementObject.GetMethodParameters("DoActiveDirectoryOnlineActivation");
			_params["ActivationObjectName"] = ActivationObjectName;
			_params["ProductKey"] = ProductKey;
            var outParams = ManagementObject.InvokeMethod("DoActiveDirectoryOnlineActivation", _params, null);
			return outParams["ReturnValue"] as UInt32?;
		}
		
		/// <summary>
		/// Method Wrapper for: UInt32 SetVLActivationTypeEnabled(System.UInt32)
		/// </summary>
		/// <param name="ActivationType">Type: System.UInt32, </param>
		/// <returns>Type: System.UInt32, </returns>
		public UInt32? SetVLActivationTypeEnabled(UInt32? ActivationType) {
			ManagementBaseObject _params = ManagementObject.GetMethodParameters("SetVLActivationTypeEnabled");
			_params["ActivationType"] = ActivationType;
            var outParams = ManagementObject.InvokeMethod("SetVLActivationTypeEnabled", _params, null);
			return outParams["ReturnValue"] as UInt32?;
		}
		
		/// <summary>
		/// Method Wrapper for: UInt32 ClearVLActivationTypeEnabled()
		/// </summary>
		/// <returns>Type: System.UInt32, </returns>
		public UInt32? ClearVLActivationTypeEnabled() {
			ManagementBaseObject _params = ManagementObject.GetMethodParameters("ClearVLActivationTypeEnabled");
            var outParams = ManagementObject.InvokeMethod("ClearVLActivationTypeEnabled", _params, null);
			return outParams["ReturnValue"] as UInt32?;
		}
    }
}
