using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.cimv2
{
	/// <summary>
	/// <para>The Win32_OSRecoveryConfiguration WMI class represents what to do in case Windows stops unexpectedly, and how to save information about the event.</para></summary>
	public class Win32_OSRecoveryConfiguration
	{
		/// <summary>
		/// <para>Gets or sets whether to automatically restart. Set this property to TRUE to enable automatic restart. Otherwise, set this property to FALSE.</para></summary>
		public System.Nullable<bool> AutoReboot { get { return ManagementObject["AutoReboot"] as System.Nullable<bool>; } set {  ManagementObject["AutoReboot"] = value; } }

		/// <summary>
		/// <para>Gets or sets the type of short description of the object. A short textual description (one- line string) of the object.</para></summary>
		public string Caption { get { return ManagementObject["Caption"] as string; } set {  ManagementObject["Caption"] = value; } }

		/// <summary>
		/// <para>Gets or sets the location of the file for information for debugging errors. For example, %SystemRoot%\memory.dmp.</para></summary>
		public string DebugFilePath { get { return ManagementObject["DebugFilePath"] as string; } set {  ManagementObject["DebugFilePath"] = value; } }

		/// <summary>
		/// <para>Gets or sets the type of debugging information to save. Set this property to the numeric equivalent of one of the following values: 0 - small recovery dump, 1 - complete memory dump, 2 - kernel memory dump.</para></summary>
		public System.Nullable<uint> DebugInfoType { get { return ManagementObject["DebugInfoType"] as System.Nullable<uint>; } set {  ManagementObject["DebugInfoType"] = value; } }

		/// <summary>
		/// <para>Gets or sets the type of detailed description of the object. A textual description of the object.</para></summary>
		public string Description { get { return ManagementObject["Description"] as string; } set {  ManagementObject["Description"] = value; } }

		/// <summary>
		/// <para>Gets or sets a string of the expanded location of the file for information for debugging errors. For example, C:\Windows\memory.dmp.</para></summary>
		public string ExpandedDebugFilePath { get { return ManagementObject["ExpandedDebugFilePath"] as string; } set {  ManagementObject["ExpandedDebugFilePath"] = value; } }

		/// <summary>
		/// <para>Gets or sets the location for the directory containing the small memory dump files. For example, %SystemRoot%\Minidump.</para></summary>
		public string ExpandedMiniDumpDirectory { get { return ManagementObject["ExpandedMiniDumpDirectory"] as string; } set {  ManagementObject["ExpandedMiniDumpDirectory"] = value; } }

		/// <summary>
		/// <para>Gets or sets whether only kernel-mode memory is saved. If set to TRUE, only kernel memory is saved in debugging. Otherwise, it is set to FALSE.</para></summary>
		public System.Nullable<bool> KernelDumpOnly { get { return ManagementObject["KernelDumpOnly"] as System.Nullable<bool>; } set {  ManagementObject["KernelDumpOnly"] = value; } }

		/// <summary>
		/// <para>Gets or sets the location for the directory containing the small memory dump files.</para></summary>
		public string MiniDumpDirectory { get { return ManagementObject["MiniDumpDirectory"] as string; } set {  ManagementObject["MiniDumpDirectory"] = value; } }

		/// <summary>
		/// <para>Gets or sets the name of the computer.</para></summary>
		public string Name { get { return ManagementObject["Name"] as string; } set {  ManagementObject["Name"] = value; } }

		/// <summary>
		/// <para>Gets or sets whether to overwrite any existing debugging file. To overwrite an existing file, set this property to TRUE. Otherwise, set it to FALSE.</para></summary>
		public System.Nullable<bool> OverwriteExistingDebugFile { get { return ManagementObject["OverwriteExistingDebugFile"] as System.Nullable<bool>; } set {  ManagementObject["OverwriteExistingDebugFile"] = value; } }

		/// <summary>
		/// <para>Gets or sets whether an administrative alert is sent.</para></summary>
		public System.Nullable<bool> SendAdminAlert { get { return ManagementObject["SendAdminAlert"] as System.Nullable<bool>; } set {  ManagementObject["SendAdminAlert"] = value; } }

		/// <summary>
		/// <para>Gets or sets the unique identifier for the security configuration.</para></summary>
		public string SettingID { get { return ManagementObject["SettingID"] as string; } set {  ManagementObject["SettingID"] = value; } }

		/// <summary>
		/// <para>Gets or sets whether to write debugging information to the file specified by DebugFilePath. To save the debugging information to the file, set this property to TRUE. Otherwise, set it to FALSE.</para></summary>
		public System.Nullable<bool> WriteDebugInfo { get { return ManagementObject["WriteDebugInfo"] as System.Nullable<bool>; } set {  ManagementObject["WriteDebugInfo"] = value; } }

		/// <summary>
		/// <para>Gets or sets whether the computer should write an application event to the system log  event viewer do not configure the settings of the system log. To allow the computer to write an application event and a system log, set this property to TRUE. Otherwise, set it to FALSE.</para></summary>
		public System.Nullable<bool> WriteToSystemLog { get { return ManagementObject["WriteToSystemLog"] as System.Nullable<bool>; } set {  ManagementObject["WriteToSystemLog"] = value; } }

		public Win32_OSRecoveryConfiguration(ManagementObject obj) { ManagementObject = obj; }
		
		/// <summary>
		/// Returns a generic list of WMI Win32_OSRecoveryConfiguration instances.
		/// To only select some Win32_OSRecoveryConfigurations, you can use a filter like amongst others Name, DeviceID, Status
		/// </summary>
		public static IList<Win32_OSRecoveryConfiguration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Win32_OSRecoveryConfiguration> oWin32_OSRecoveryConfigurations = new List<Win32_OSRecoveryConfiguration>();
			ManagementScope oManagementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			oManagementScope.Connect();
			string sQuery = @"select * from Win32_OSRecoveryConfiguration";
			if(!String.IsNullOrEmpty(filter)) sQuery = sQuery + " where " + filter;
			ObjectQuery oObjectQuery = new ObjectQuery(sQuery);
			ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oManagementScope, oObjectQuery);
			oSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach(ManagementObject oManagementObject in oSearcher.Get()) oWin32_OSRecoveryConfigurations.Add(new Win32_OSRecoveryConfiguration(oManagementObject));
			return oWin32_OSRecoveryConfigurations;
		}

		/// <summary>
		/// <para>Gets or sets the management object on which this instance is based.</para></summary>
		public ManagementObject ManagementObject { get; set; }
	};
}
