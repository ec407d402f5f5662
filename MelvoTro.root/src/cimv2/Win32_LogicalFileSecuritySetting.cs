using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.cimv2
{
	/// <summary>
	/// <para>The Win32_LogicalFileSecuritySetting WMI class represents the security of an object.</para>
	/// <para>Each object has a security descriptor (SD) with the access control list (ACL) that controls who is allowed to access the object and what type of access (read, write, change, etc.) is allowed.</para>
	/// <para>This class represents the security of the following objects:</para></summary>
	public class Win32_LogicalFileSecuritySetting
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
		/// <para>Gets or sets the relationship between ownership rights and explicitly set Discretionary Access Control List (DCL) permissions for this file.</para>
		/// <para>The File Servicing provider security priority chart based on the OwnerPermissions property is as follows:</para>
		/// <para>File is owned by requester: only Owner DCL then protects the file 			  	 File is owned by requestor and Owner Permission TRUE: 			    OWNER@ and Authenticated Users protect the file 	File is owned by requestor and Owner Permission FALSE: Only Authenticated Users DCL then protects the file													DACL Effect						Owner has 										######################################################## 	File owned by requestor 	(ignores OwnerPermissions)		Only Owner DCL							Implied WRITE_DAC and READ_CONTROL regardless of DCL 							File not owned by requestor						Only Owner DCL	Implied none; perform access check against DCL 	File not owned by requestor		OwnerPermission = TRUE	0wner DCL and authenticated users	Implied none; perform access check against DCL 	File not owned by requestor		OwnerPermission = TRUE	0wner DCL and authenticated users	Implied none; perform access check against DCL 	File not owned by requestor						Authenticated users						Implied none; perform access check against DCL 	File not owned by requestor		OwnerPermission = FALSE	Authenticated users	Implied none; perform access check against DCL 	End note. 		When the Owner DCL is not specified in the DACL, the requestor is granted no explicit 			permissions to the file beyond what the Authenticated Users group has.			The default value for OwnerPermissions when reporting for files and directories is TRUE. [Note: 			The default value for OwnerPermissions when reporting for shares is NULL.]			The property is ignored when applying a security descriptor to a file or directory.</para>
		/// <para><strong>Minimum platform:</strong> Requires Windows Vista or Windows XP.</para></summary>
		public System.Nullable<bool> OwnerPermissions { get { return ManagementObject["OwnerPermissions"] as System.Nullable<bool>; } set {  ManagementObject["OwnerPermissions"] = value; } }

		/// <summary>
		/// <para>Gets or sets the management path of the Win32_LogicalFileSecuritySetting instance.</para>
		/// <para><strong>Minimum platform:</strong> Requires Windows Vista, Windows Server 2003, or Windows XP.</para></summary>
		public string Path { get { return ManagementObject["Path"] as string; } set {  ManagementObject["Path"] = value; } }

		/// <summary>
		/// <para>Gets or sets the unique identifier for the Win32_LogicalFileSecuritySetting class instance.</para>
		/// <para><strong>Minimum platform:</strong> Requires Windows Vista, Windows Server 2003, or Windows XP.</para></summary>
		public string SettingID { get { return ManagementObject["SettingID"] as string; } set {  ManagementObject["SettingID"] = value; } }

		public Win32_LogicalFileSecuritySetting(ManagementObject obj) { ManagementObject = obj; }
		
		/// <summary>
		/// Returns a generic list of WMI Win32_LogicalFileSecuritySetting instances.
		/// To only select some Win32_LogicalFileSecuritySettings, you can use a filter like amongst others Name, DeviceID, Status
		/// </summary>
		public static IList<Win32_LogicalFileSecuritySetting> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Win32_LogicalFileSecuritySetting> oWin32_LogicalFileSecuritySettings = new List<Win32_LogicalFileSecuritySetting>();
			ManagementScope oManagementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			oManagementScope.Connect();
			string sQuery = @"select * from Win32_LogicalFileSecuritySetting";
			if(!String.IsNullOrEmpty(filter)) sQuery = sQuery + " where " + filter;
			ObjectQuery oObjectQuery = new ObjectQuery(sQuery);
			ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oManagementScope, oObjectQuery);
			oSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach(ManagementObject oManagementObject in oSearcher.Get()) oWin32_LogicalFileSecuritySettings.Add(new Win32_LogicalFileSecuritySetting(oManagementObject));
			return oWin32_LogicalFileSecuritySettings;
		}

		/// <summary>
		/// <para>Gets or sets the management object on which this instance is based.</para></summary>
		public ManagementObject ManagementObject { get; set; }

		/// <summary>
		/// <para>The GetSecurityDescriptor method can be used by a management application to get the object security descriptor. Returns the current security configuration for the object.</para>
		/// <para>This method is an alias for the GetSD method in the Win32_SecurityDescriptorHelper class. Any other object can use the Helper class to get its security descriptor.</para>
		/// <para>If the return value is 0 (zero) the method was successful and the updated security descriptor is returned in the Descriptor property. Otherwise, if the return value indicates an error, further details are provided in WMI Troubleshooting.</para></summary>
		public Win32_LogicalFileSecuritySetting_GetSecurityDescriptorReturnValue GetSecurityDescriptor()
		{
			ManagementBaseObject param = ManagementObject.GetMethodParameters("GetSecurityDescriptor");
			return new Win32_LogicalFileSecuritySetting_GetSecurityDescriptorReturnValue(ManagementObject.InvokeMethod("GetSecurityDescriptor", param, null));
		}

		public class Win32_LogicalFileSecuritySetting_GetSecurityDescriptorReturnValue
		{
			/// <summary>
			/// <para>Gets or sets the security descriptor for the object.</para></summary>
			public Win32_SecurityDescriptor Descriptor { get { return ManagementBaseObject["Descriptor"] as Win32_SecurityDescriptor; } set { ManagementBaseObject["Descriptor"] = value; } }

			/// <summary>
			/// <para>Gets or sets the return code for the method invocation.</para></summary>
			public System.Nullable<uint> ReturnValue { get { return ManagementBaseObject["ReturnValue"] as System.Nullable<uint>; } set { ManagementBaseObject["ReturnValue"] = value; } }

			/// <summary>
			/// <para>Gets or sets the management object on which the method was invoked.</para></summary>
			public ManagementBaseObject ManagementBaseObject { get; set; }
			
			public Win32_LogicalFileSecuritySetting_GetSecurityDescriptorReturnValue(ManagementBaseObject obj){ManagementBaseObject = obj;}
		}

		/// <summary>
		/// <para>The SetSecurityDescriptor method can be used by a management application to set the object security descriptor. If the object security configuration already exists, it will be changed; otherwise a new object security configuration will be created.</para>
		/// <para>This method is an alias for the SetSD method in the Win32_SecurityDescriptorHelper class. Any other object can use the Helper class to set its security descriptor.</para>
		/// <para>If the return value is 0 (zero) the method was successful. If the return value indicates an error, further details are provided in WMI Troubleshooting.</para></summary>
		public System.Nullable<uint> SetSecurityDescriptor(Win32_SecurityDescriptor Descriptor)
		{
			ManagementBaseObject param = ManagementObject.GetMethodParameters("SetSecurityDescriptor");
			param["Descriptor"] = Descriptor;
			return ManagementObject.InvokeMethod("SetSecurityDescriptor", param, null)["ReturnValue"] as System.Nullable<uint>;
		}
	};
}
