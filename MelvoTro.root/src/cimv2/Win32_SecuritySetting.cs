using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.cimv2
{
	/// <summary>
	/// <para>The Win32_SecuritySetting WMI class represents the security of an object.</para>
	/// <para>Each object has a security descriptor (SD) with the access control list (ACL) that controls who is allowed to access the object and what type (read, write, change, etc.) is allowed.</para>
	/// <para>This class represents the security of the following objects:</para></summary>
	public class Win32_SecuritySetting
	{
		/// <summary>
		/// <para>Gets or sets the type of short description of the object. A short textual description (one- line string) of the object.</para>
		/// <para><strong>Minimum platform:</strong> Requires Windows Vista, Windows Server 2003, or Windows XP.</para></summary>
		public string Caption { get { return ManagementObject["Caption"] as string; } set {  ManagementObject["Caption"] = value; } }

		/// <summary>
		/// <para>Gets or sets control flags for the security descriptor (SD). See following descriptions:</para>
		/// <para>SE_DACL_AUTO_INHERIT_REQ - (5) Indicates a request for automatic propagation of discretionary access control lists (DACLs) to existing child objects for an object being added to a container.</para>
		/// <para>SE_DACL_AUTO_INHERITED - (6) Windows 2000 only: Indicates that the discretionary access control list (DACL) structure contains access control entries (ACEs) that are inherit able. Windows NT 4.0 does not use this flag. Indicates that access control entries (ACEs) are protected from changes made by the object's parent container. Prevents ACEs from being inherited from a parent object into the object's access control list.</para>
		/// <para>SE_DACL_AUTO_INHERITED - (7) Windows 2000 only: Indicates that the discretionary access control list (DACL) structure contains access control entries (ACE)s that are inherit able. Windows NT 4.0 does not use this flag.</para>
		/// <para>SE_DACL - (9) Indicates the presence of controls applied to the discretionary access control list.</para>
		/// <para>SE_SACL_PROTECTED - (10) Indicates that access control entries in the SACL structure are protected from changes made by the object's parent container. This prevents ACEs from being inherited from a parent object into the object's access control list.</para>
		/// <para>SE_SACL_AUTO_INHERIT_REQ - (11) Indicates a request for automatic propagation of system access control lists (SACLs) to existing child objects for an object being added to a container.</para>
		/// <para>SE_SACL_AUTO_INHERITED - (12) Windows 2000 only: Indicates that the system access control list (SACL) structure contains access control entries (ACEs) that are inheritable. Windows NT 4.0 does not use this flag.</para>
		/// <para>SE_SACL_AUTO_INHERITED - (13) Windows 2000 only: Indicates that the system access control list (SACL) structure contains access control entries (ACE)s that are inheritable. Windows NT 4.0 does not use this flag.</para>
		/// <para>SE_SACL - (14) Indicates the presence of an access control list of system auditing controls applied to the object.</para>
		/// <para><strong>Minimum platform:</strong> Requires Windows XP.</para></summary>
		public System.Nullable<uint> ControlFlags { get { return ManagementObject["ControlFlags"] as System.Nullable<uint>; } set {  ManagementObject["ControlFlags"] = value; } }

		/// <summary>
		/// <para>Gets or sets the type of detailed description of the object. A textual description of the object.</para>
		/// <para><strong>Minimum platform:</strong> Requires Windows Vista, Windows Server 2003, or Windows XP.</para></summary>
		public string Description { get { return ManagementObject["Description"] as string; } set {  ManagementObject["Description"] = value; } }

		/// <summary>
		/// <para>Gets or sets the unique identifier for the security configuration. For example, on Windows XP, this property would contain "Win32_SecuritySetting.SID='S-1-5-21-332061040-3911225115-3679574600-500'" for a specific account.</para>
		/// <para><strong>Minimum platform:</strong> Requires Windows Vista, Windows Server 2003, or Windows XP.</para></summary>
		public string SettingID { get { return ManagementObject["SettingID"] as string; } set {  ManagementObject["SettingID"] = value; } }

		public Win32_SecuritySetting(ManagementObject obj) { ManagementObject = obj; }
		
		/// <summary>
		/// Returns a generic list of WMI Win32_SecuritySetting instances.
		/// To only select some Win32_SecuritySettings, you can use a filter like amongst others Name, DeviceID, Status
		/// </summary>
		public static IList<Win32_SecuritySetting> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Win32_SecuritySetting> oWin32_SecuritySettings = new List<Win32_SecuritySetting>();
			ManagementScope oManagementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			oManagementScope.Connect();
			string sQuery = @"select * from Win32_SecuritySetting";
			if(!String.IsNullOrEmpty(filter)) sQuery = sQuery + " where " + filter;
			ObjectQuery oObjectQuery = new ObjectQuery(sQuery);
			using(ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oManagementScope, oObjectQuery))
			{
				oSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				using(ManagementObjectCollection oResults = oSearcher.Get())
					foreach(ManagementObject oManagementObject in oResults) oWin32_SecuritySettings.Add(new Win32_SecuritySetting(oManagementObject));
			}
			return oWin32_SecuritySettings;
		}

		/// <summary>
		/// <para>Gets or sets the management object on which this instance is based.</para></summary>
		public ManagementObject ManagementObject { get; set; }

		/// <summary>
		/// <para>The GetSecurityDescriptor method can be used by a management application to get the object security descriptor. Returns the current security configuration for the object.</para>
		/// <para>This method is an alias for the GetSD method in the Win32_SecurityDescriptorHelper class. Any other object can use the Helper class to get its security descriptor.</para>
		/// <para>If the return value is 0 (zero) the method was successful. If the return value indicates an error, further details are provided in WMI Troubleshooting.</para></summary>
		public Win32_SecuritySetting_GetSecurityDescriptorReturnValue GetSecurityDescriptor()
		{
			ManagementBaseObject param = ManagementObject.GetMethodParameters("GetSecurityDescriptor");
			return new Win32_SecuritySetting_GetSecurityDescriptorReturnValue(ManagementObject.InvokeMethod("GetSecurityDescriptor", param, null));
		}

		public class Win32_SecuritySetting_GetSecurityDescriptorReturnValue
		{
			/// <summary>
			/// <para>Gets or sets the security descriptor for the object.</para></summary>
			public Win32_SecurityDescriptor Descriptor { get { ManagementBaseObject embedded = ManagementBaseObject["Descriptor"] as ManagementBaseObject; return embedded == null ? null : new Win32_SecurityDescriptor(CIM_VolatileStorage.ToInstance("\\\\.\\root\\cimv2", embedded)); } set { ManagementBaseObject["Descriptor"] = value == null ? null : value.ManagementObject; } }

			/// <summary>
			/// <para>Gets or sets the return code for the method invocation.</para></summary>
			public System.Nullable<uint> ReturnValue { get { return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>; } set { ManagementBaseObject["ReturnValue"] = value; } }

			/// <summary>
			/// <para>Gets or sets the management object on which the method was invoked.</para></summary>
			public ManagementBaseObject ManagementBaseObject { get; set; }
			
			public Win32_SecuritySetting_GetSecurityDescriptorReturnValue(ManagementBaseObject obj){ManagementBaseObject = obj;}
		}

		/// <summary>
		/// <para>The SetSecurityDescriptor method can be used by a management application to set the object security descriptor. If the object security configuration already exists, it will be changed; otherwise a new object security configuration will be created.</para>
		/// <para>This method is an alias for the SetSD method in the Win32_SecurityDescriptorHelper class. Any other object can use the Helper class to set its security descriptor.</para>
		/// <para>If the return value is 0 (zero) the method was successful. If the return value indicates an error, further details are provided in WMI Troubleshooting.</para></summary>
		public System.Nullable<uint> SetSecurityDescriptor(Win32_SecurityDescriptor Descriptor)
		{
			ManagementBaseObject param = ManagementObject.GetMethodParameters("SetSecurityDescriptor");
			param["Descriptor"] = Descriptor == null ? null : Descriptor.ManagementObject;
			return ManagementObject.InvokeMethod("SetSecurityDescriptor", param, null)["ReturnValue"] as System.Nullable<uint>;
		}
	};
}
