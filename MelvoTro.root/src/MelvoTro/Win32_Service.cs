using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro {
	// Win32_Service
	public class Win32_Service {
		public ManagementObject ManagementObject { get; set; }
		public Boolean? AcceptPause {
			get {
				return this.ManagementObject["AcceptPause"] as Boolean?;
			}
			set {
				this.ManagementObject["AcceptPause"] = value;
			}
		}
		public Boolean? AcceptStop {
			get {
				return this.ManagementObject["AcceptStop"] as Boolean?;
			}
			set {
				this.ManagementObject["AcceptStop"] = value;
			}
		}
		public String Caption {
			get {
				return this.ManagementObject["Caption"] as String;
			}
			set {
				this.ManagementObject["Caption"] = value;
			}
		}
		public UInt32? CheckPoint {
			get {
				return this.ManagementObject["CheckPoint"] as UInt32?;
			}
			set {
				this.ManagementObject["CheckPoint"] = value;
			}
		}
		public String CreationClassName {
			get {
				return this.ManagementObject["CreationClassName"] as String;
			}
			set {
				this.ManagementObject["CreationClassName"] = value;
			}
		}
		public String Description {
			get {
				return this.ManagementObject["Description"] as String;
			}
			set {
				this.ManagementObject["Description"] = value;
			}
		}
		public Boolean? DesktopInteract {
			get {
				return this.ManagementObject["DesktopInteract"] as Boolean?;
			}
			set {
				this.ManagementObject["DesktopInteract"] = value;
			}
		}
		public String DisplayName {
			get {
				return this.ManagementObject["DisplayName"] as String;
			}
			set {
				this.ManagementObject["DisplayName"] = value;
			}
		}
		public String ErrorControl {
			get {
				return this.ManagementObject["ErrorControl"] as String;
			}
			set {
				this.ManagementObject["ErrorControl"] = value;
			}
		}
		public UInt32? ExitCode {
			get {
				return this.ManagementObject["ExitCode"] as UInt32?;
			}
			set {
				this.ManagementObject["ExitCode"] = value;
			}
		}
		public DateTime? InstallDate {
			get {
				if ( this.ManagementObject["InstallDate"] != null ) {
					return (ManagementDateTimeConverter.ToDateTime(this.ManagementObject["InstallDate"] as String));
				}
				return null;
			}
			set {
				this.ManagementObject["InstallDate"] = value;
			}
		}
		public String Name {
			get {
				return this.ManagementObject["Name"] as String;
			}
			set {
				this.ManagementObject["Name"] = value;
			}
		}
		public String PathName {
			get {
				return this.ManagementObject["PathName"] as String;
			}
			set {
				this.ManagementObject["PathName"] = value;
			}
		}
		public UInt32? ProcessId {
			get {
				return this.ManagementObject["ProcessId"] as UInt32?;
			}
			set {
				this.ManagementObject["ProcessId"] = value;
			}
		}
		public UInt32? ServiceSpecificExitCode {
			get {
				return this.ManagementObject["ServiceSpecificExitCode"] as UInt32?;
			}
			set {
				this.ManagementObject["ServiceSpecificExitCode"] = value;
			}
		}
		public String ServiceType {
			get {
				return this.ManagementObject["ServiceType"] as String;
			}
			set {
				this.ManagementObject["ServiceType"] = value;
			}
		}
		public Boolean? Started {
			get {
				return this.ManagementObject["Started"] as Boolean?;
			}
			set {
				this.ManagementObject["Started"] = value;
			}
		}
		public String StartMode {
			get {
				return this.ManagementObject["StartMode"] as String;
			}
			set {
				this.ManagementObject["StartMode"] = value;
			}
		}
		public String StartName {
			get {
				return this.ManagementObject["StartName"] as String;
			}
			set {
				this.ManagementObject["StartName"] = value;
			}
		}
		public String State {
			get {
				return this.ManagementObject["State"] as String;
			}
			set {
				this.ManagementObject["State"] = value;
			}
		}
		public String Status {
			get {
				return this.ManagementObject["Status"] as String;
			}
			set {
				this.ManagementObject["Status"] = value;
			}
		}
		public String SystemCreationClassName {
			get {
				return this.ManagementObject["SystemCreationClassName"] as String;
			}
			set {
				this.ManagementObject["SystemCreationClassName"] = value;
			}
		}
		public String SystemName {
			get {
				return this.ManagementObject["SystemName"] as String;
			}
			set {
				this.ManagementObject["SystemName"] = value;
			}
		}
		public UInt32? TagId {
			get {
				return this.ManagementObject["TagId"] as UInt32?;
			}
			set {
				this.ManagementObject["TagId"] = value;
			}
		}
		public UInt32? WaitHint {
			get {
				return this.ManagementObject["WaitHint"] as UInt32?;
			}
			set {
				this.ManagementObject["WaitHint"] = value;
			}
		}
        public Win32_Service(ManagementObject obj) {
            ManagementObject = obj;
        }
		///* Enumerate instances of the WMI class. Example filter: "Name = 'C:'" */
		/// <summary>
		/// The computerName is the NetBIOS name or IP address of a machine for which you have administrative credentials.
		/// The filter is a WMI Query Language (WQL) filter string without the "select * from [WmiClassName] where" part, \n that would look like Select * from Win32_OperatingSystem where Name = 'Windows XP Prefessional'
		/// </summary>
		public static IList<Win32_Service> GetInstances(String computerName = ".", String filter = "", int connectTimeout = 20) {
			List<Win32_Service> wmiObjects = new List<Win32_Service>();
			ManagementScope managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			managementScope.Connect();
			String query = "select * from Win32_Service";
			if ( !String.IsNullOrEmpty(filter) ) {
				query = query + " where " + filter;
			}
			ObjectQuery objectQuery = new ObjectQuery(query);
			ManagementObjectSearcher mos = new ManagementObjectSearcher(managementScope, objectQuery);
			mos.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach ( ManagementObject mo in mos.Get() ) {
				wmiObjects.Add(new Win32_Service(mo));
			}
			return wmiObjects;
		}
		/// <summary>Invoke the StartService method in the class.</summary>
		public UInt32? StartService() {
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("StartService");
			ManagementBaseObject outParams = ManagementObject.InvokeMethod("StartService", inParams, null);
			return (UInt32?)(outParams["ReturnValue"] as UInt32?);
		}
		/// <summary>Invoke the StopService method in the class.</summary>
		public UInt32? StopService() {
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("StopService");
			ManagementBaseObject outParams = ManagementObject.InvokeMethod("StopService", inParams, null);
			return (UInt32?)(outParams["ReturnValue"] as UInt32?);
		}
		/// <summary>Invoke the PauseService method in the class.</summary>
		public UInt32? PauseService() {
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("PauseService");
			ManagementBaseObject outParams = ManagementObject.InvokeMethod("PauseService", inParams, null);
			return (UInt32?)(outParams["ReturnValue"] as UInt32?);
		}
		/// <summary>Invoke the ResumeService method in the class.</summary>
		public UInt32? ResumeService() {
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("ResumeService");
			ManagementBaseObject outParams = ManagementObject.InvokeMethod("ResumeService", inParams, null);
			return (UInt32?)(outParams["ReturnValue"] as UInt32?);
		}
		/// <summary>Invoke the InterrogateService method in the class.</summary>
		public UInt32? InterrogateService() {
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("InterrogateService");
			ManagementBaseObject outParams = ManagementObject.InvokeMethod("InterrogateService", inParams, null);
			return (UInt32?)(outParams["ReturnValue"] as UInt32?);
		}
		/// <summary>Invoke the UserControlService method in the class.</summary>
		/// <param name="ControlCode">Type: System.Byte</param>
		public UInt32? UserControlService(Byte ControlCode) {
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("UserControlService");
			inParams.Properties["ControlCode"].Value = ControlCode;
			ManagementBaseObject outParams = ManagementObject.InvokeMethod("UserControlService", inParams, null);
			return (UInt32?)(outParams["ReturnValue"] as UInt32?);
		}
		/// <summary>Invoke the Create method in the class.</summary>
		/// <param name="DesktopInteract">Type: System.Boolean</param>
		/// <param name="DisplayName">Type: System.String</param>
		/// <param name="ErrorControl">Type: System.Byte</param>
		/// <param name="LoadOrderGroup">Type: System.String</param>
		/// <param name="LoadOrderGroupDependencies">Type: System.String[]</param>
		/// <param name="Name">Type: System.String</param>
		/// <param name="PathName">Type: System.String</param>
		/// <param name="ServiceDependencies">Type: System.String[]</param>
		/// <param name="ServiceType">Type: System.Byte</param>
		/// <param name="StartMode">Type: System.String</param>
		/// <param name="StartName">Type: System.String</param>
		/// <param name="StartPassword">Type: System.String</param>
		public static UInt32? Create(Boolean? DesktopInteract, String DisplayName, Byte ErrorControl, String LoadOrderGroup, String[] LoadOrderGroupDependencies, String Name, String PathName, String[] ServiceDependencies, Byte ServiceType, String StartMode, String StartName, String StartPassword, String computerName = ".") {
			ManagementClass mc = new ManagementClass(@"\\" + computerName + @"\:Win32_Service");
			ManagementBaseObject inParams = mc.GetMethodParameters("Create");
			inParams.Properties["DesktopInteract"].Value = DesktopInteract;
			inParams.Properties["DisplayName"].Value = DisplayName;
			inParams.Properties["ErrorControl"].Value = ErrorControl;
			inParams.Properties["LoadOrderGroup"].Value = LoadOrderGroup;
			inParams.Properties["LoadOrderGroupDependencies"].Value = LoadOrderGroupDependencies;
			inParams.Properties["Name"].Value = Name;
			inParams.Properties["PathName"].Value = PathName;
			inParams.Properties["ServiceDependencies"].Value = ServiceDependencies;
			inParams.Properties["ServiceType"].Value = ServiceType;
			inParams.Properties["StartMode"].Value = StartMode;
			inParams.Properties["StartName"].Value = StartName;
			inParams.Properties["StartPassword"].Value = StartPassword;
			ManagementBaseObject outParams = mc.InvokeMethod("Create", inParams, null);
			return (UInt32?)(outParams["ReturnValue"] as UInt32?);
		}
		/// <summary>Invoke the Change method in the class.</summary>
		/// <param name="DesktopInteract">Type: System.Boolean</param>
		/// <param name="DisplayName">Type: System.String</param>
		/// <param name="ErrorControl">Type: System.Byte</param>
		/// <param name="LoadOrderGroup">Type: System.String</param>
		/// <param name="LoadOrderGroupDependencies">Type: System.String[]</param>
		/// <param name="PathName">Type: System.String</param>
		/// <param name="ServiceDependencies">Type: System.String[]</param>
		/// <param name="ServiceType">Type: System.Byte</param>
		/// <param name="StartMode">Type: System.String</param>
		/// <param name="StartName">Type: System.String</param>
		/// <param name="StartPassword">Type: System.String</param>
		public UInt32? Change(Boolean? DesktopInteract, String DisplayName, Byte ErrorControl, String LoadOrderGroup, String[] LoadOrderGroupDependencies, String PathName, String[] ServiceDependencies, Byte ServiceType, String StartMode, String StartName, String StartPassword) {
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Change");
			inParams.Properties["DesktopInteract"].Value = DesktopInteract;
			inParams.Properties["DisplayName"].Value = DisplayName;
			inParams.Properties["ErrorControl"].Value = ErrorControl;
			inParams.Properties["LoadOrderGroup"].Value = LoadOrderGroup;
			inParams.Properties["LoadOrderGroupDependencies"].Value = LoadOrderGroupDependencies;
			inParams.Properties["PathName"].Value = PathName;
			inParams.Properties["ServiceDependencies"].Value = ServiceDependencies;
			inParams.Properties["ServiceType"].Value = ServiceType;
			inParams.Properties["StartMode"].Value = StartMode;
			inParams.Properties["StartName"].Value = StartName;
			inParams.Properties["StartPassword"].Value = StartPassword;
			ManagementBaseObject outParams = ManagementObject.InvokeMethod("Change", inParams, null);
			return (UInt32?)(outParams["ReturnValue"] as UInt32?);
		}
		/// <summary>Invoke the ChangeStartMode method in the class.</summary>
		/// <param name="StartMode">Type: System.String</param>
		public UInt32? ChangeStartMode(String StartMode) {
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("ChangeStartMode");
			inParams.Properties["StartMode"].Value = StartMode;
			ManagementBaseObject outParams = ManagementObject.InvokeMethod("ChangeStartMode", inParams, null);
			return (UInt32?)(outParams["ReturnValue"] as UInt32?);
		}
		/// <summary>Invoke the Delete method in the class.</summary>
		public UInt32? Delete() {
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("Delete");
			ManagementBaseObject outParams = ManagementObject.InvokeMethod("Delete", inParams, null);
			return (UInt32?)(outParams["ReturnValue"] as UInt32?);
		}
		/// <summary>Invoke the GetSecurityDescriptor method in the class.</summary>
		public Win32_Service_GetSecurityDescriptorReturnValue GetSecurityDescriptor() {
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("GetSecurityDescriptor");
			ManagementBaseObject outParams = ManagementObject.InvokeMethod("GetSecurityDescriptor", inParams, null);
            return (new Win32_Service_GetSecurityDescriptorReturnValue(outParams as ManagementBaseObject));
		}
		/// <summary>Invoke the SetSecurityDescriptor method in the class.</summary>
		/// <param name="Descriptor">Type: Win32_SecurityDescriptor</param>
		public UInt32? SetSecurityDescriptor(Win32_SecurityDescriptor Descriptor) {
			ManagementBaseObject inParams = ManagementObject.GetMethodParameters("SetSecurityDescriptor");
			inParams.Properties["Descriptor"].Value = Descriptor;
			ManagementBaseObject outParams = ManagementObject.InvokeMethod("SetSecurityDescriptor", inParams, null);
			return (UInt32?)(outParams["ReturnValue"] as UInt32?);
		}
		/// <summary>
		/// Class for return values of the GetSecurityDescriptor method in the Win32_Service class.
		/// </summary>
		public class Win32_Service_GetSecurityDescriptorReturnValue {
			public ManagementBaseObject ManagementBaseObject { get; set; }
			/// <summary>
			/// Type: Win32_SecurityDescriptor
			/// </summary>
			public Win32_SecurityDescriptor Descriptor {
				get {
					return this.ManagementBaseObject["Descriptor"] as Win32_SecurityDescriptor;
				}
				set {
					this.ManagementBaseObject["Descriptor"] = value;
				}
			}
			/// <summary>
			/// Type: UInt32
			/// </summary>
			public UInt32? ReturnValue {
				get {
					return this.ManagementBaseObject["ReturnValue"] as UInt32?;
				}
				set {
					this.ManagementBaseObject["ReturnValue"] = value;
				}
			}
            public Win32_Service_GetSecurityDescriptorReturnValue(ManagementBaseObject obj) {
                ManagementBaseObject = obj;
            }
		}
	}
}
