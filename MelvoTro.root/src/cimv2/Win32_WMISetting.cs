using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.cimv2
{
	/// <summary>
	/// <para>The Win32_WMISetting class represents Windows Management Instrumentation (WMI) configuration information. Logging level is the most commonly adjusted setting.</para>
	/// <para>The Win32_WMISetting WMI class represents Windows Management Instrumentation (WMI) configuration information. Logging level is the most commonly adjusted setting.</para></summary>
	public class Win32_WMISetting
	{
		/// <summary>
		/// <para>Gets or sets the default namespace for ASP scripts. This setting is used when no default namespace is specified.</para></summary>
		public string ASPScriptDefaultNamespace { get { return ManagementObject["ASPScriptDefaultNamespace"] as string; } set {  ManagementObject["ASPScriptDefaultNamespace"] = value; } }

		/// <summary>
		/// <para>Gets or sets a value indicating whether Windows Management can run ASP scripts. To disable ASP scripts and ASP script debugging, set this property to FALSE. To enable ASP scripts and ASP script debugging, set this property to TRUE.</para></summary>
		public System.Nullable<bool> ASPScriptEnabled { get { return ManagementObject["ASPScriptEnabled"] as System.Nullable<bool>; } set {  ManagementObject["ASPScriptEnabled"] = value; } }

		/// <summary>
		/// <para>Gets or sets a list of MOF files that will be autorecovered by WMI at startup of Windows.</para></summary>
		public string[] AutorecoverMofs { get { return ManagementObject["AutorecoverMofs"] as string[]; } set {  ManagementObject["AutorecoverMofs"] = value; } }

		/// <summary>
		/// <para>Gets or sets a value indicating whether Windows Management can start up under Windows 95/98. To enable Windows startup, set this property to 1. If this value is not set to 1, Windows cannot start up properly.</para></summary>
		public System.Nullable<uint> AutoStartWin9X { get { return ManagementObject["AutoStartWin9X"] as System.Nullable<uint>; } set {  ManagementObject["AutoStartWin9X"] = value; } }

		/// <summary>
		/// <para>Gets or sets the interval, in milliseconds, between consecutive backups. Backup is one of the methods used to commit objects into the WMI repository.</para></summary>
		public System.Nullable<uint> BackupInterval { get { return ManagementObject["BackupInterval"] as System.Nullable<uint>; } set {  ManagementObject["BackupInterval"] = value; } }

		/// <summary>
		/// <para>Gets or sets the time of the last backup. The backup time is a value used in determining whether to batch requests to commit objects or flush the object backup.</para></summary>
		public System.Nullable<System.DateTime> BackupLastTime { get { if(this.ManagementObject["BackupLastTime"] != null) { return new System.Nullable<System.DateTime>(System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["BackupLastTime"] as string)); } else { return null; } } set {  ManagementObject["BackupLastTime"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; } }

		/// <summary>
		/// <para>Gets or sets the build version of this product (where OS version is 5.0 for Win2000, 5.1 for Win9x, 5.2 for Win2003).</para></summary>
		public string BuildVersion { get { return ManagementObject["BuildVersion"] as string; } set {  ManagementObject["BuildVersion"] = value; } }

		/// <summary>
		/// <para>Gets or sets the type of short description of the object. A short textual description (one- line string) of the object.</para></summary>
		public string Caption { get { return ManagementObject["Caption"] as string; } set {  ManagementObject["Caption"] = value; } }

		/// <summary>
		/// <para>Gets or sets the directory that contains the Windows Management database. This setting allows a host adapter to specify the directory where the administrator would like the database to be stored.</para></summary>
		public string DatabaseDirectory { get { return ManagementObject["DatabaseDirectory"] as string; } set {  ManagementObject["DatabaseDirectory"] = value; } }

		/// <summary>
		/// <para>Gets or sets the maximum size of the database in bytes.</para></summary>
		public System.Nullable<uint> DatabaseMaxSize { get { return ManagementObject["DatabaseMaxSize"] as System.Nullable<uint>; } set {  ManagementObject["DatabaseMaxSize"] = value; } }

		/// <summary>
		/// <para>Gets or sets the type of detailed description of the object. A textual description of the object.</para></summary>
		public string Description { get { return ManagementObject["Description"] as string; } set {  ManagementObject["Description"] = value; } }

		/// <summary>
		/// <para>Gets or sets a value indicating whether Windows Management will accept connections under Windows 95/98 from users who are not yet logged in. To turn off anonymous connections, set this property to 0, to turn anonymous connections on, set this property to 1.</para></summary>
		public System.Nullable<bool> EnableAnonWin9xConnections { get { return ManagementObject["EnableAnonWin9xConnections"] as System.Nullable<bool>; } set {  ManagementObject["EnableAnonWin9xConnections"] = value; } }

		/// <summary>
		/// <para>Gets or sets a value indicating whether this instance of WMI can deliver events to event consumers. To disable event delivery, set this property to 0. To enable event delivery, set this property to 1.</para></summary>
		public System.Nullable<bool> EnableEvents { get { return ManagementObject["EnableEvents"] as System.Nullable<bool>; } set {  ManagementObject["EnableEvents"] = value; } }

		/// <summary>
		/// <para>Gets or sets a value indicating whether the host adapter or administrator should allocate the maximum expected memory for Windows Management at Windows startup. To enable preallocation of expected maximum memory, set this property to 1. To mark that preallocation of expected maximum memory for WMI should not occur, set this property to 0.</para></summary>
		public System.Nullable<bool> EnableStartupHeapPreallocation { get { return ManagementObject["EnableStartupHeapPreallocation"] as System.Nullable<bool>; } set {  ManagementObject["EnableStartupHeapPreallocation"] = value; } }

		/// <summary>
		/// <para>Gets or sets the high threshold on the number of client objects. When the number of client objects goes above this threshold, the connection violation count is incremented. If you are using Windows 2000, this property is not used.</para>
		/// <para><strong>Minimum platform:</strong> Requires Windows XP or Windows Server 2003.</para></summary>
		public System.Nullable<uint> HighThresholdOnClientObjects { get { return ManagementObject["HighThresholdOnClientObjects"] as System.Nullable<uint>; } set {  ManagementObject["HighThresholdOnClientObjects"] = value; } }

		/// <summary>
		/// <para>Gets or sets the high threshold on WMI events. When the number of events goes above this threshold, the connection violation count is incremented.</para>
		/// <para><strong>Minimum platform:</strong> Requires Windows XP or Windows Server 2003.</para></summary>
		public System.Nullable<uint> HighThresholdOnEvents { get { return ManagementObject["HighThresholdOnEvents"] as System.Nullable<uint>; } set {  ManagementObject["HighThresholdOnEvents"] = value; } }

		/// <summary>
		/// <para>Gets or sets the directory where the active version of this product is installed.</para></summary>
		public string InstallationDirectory { get { return ManagementObject["InstallationDirectory"] as string; } set {  ManagementObject["InstallationDirectory"] = value; } }

		/// <summary>
		/// <para>Gets or sets the amount of space in bytes allocated at the last Windows startup.</para></summary>
		public System.Nullable<uint> LastStartupHeapPreallocation { get { return ManagementObject["LastStartupHeapPreallocation"] as System.Nullable<uint>; } set {  ManagementObject["LastStartupHeapPreallocation"] = value; } }

		/// <summary>
		/// <para>Gets or sets the directory that Windows Management logs are stored in. This setting allows the host adapter to specify a directory to store these files in.</para></summary>
		public string LoggingDirectory { get { return ManagementObject["LoggingDirectory"] as string; } set {  ManagementObject["LoggingDirectory"] = value; } }

		/// <summary>
		/// <para>Gets or sets the general logging level. Some events are always logged, regardless of this value. The DWORD values are 0 (Off), 1 (Errors only), and 2 (Verbose). Other values are invalid.</para></summary>
		public System.Nullable<uint> LoggingLevel { get { return ManagementObject["LoggingLevel"] as System.Nullable<uint>; } set {  ManagementObject["LoggingLevel"] = value; } }

		/// <summary>
		/// <para>Gets or sets the low threshold on number of client objects. When the number of client objects goes above this threshold, it is considered a possible violation and a client object violation counter is incremented if you are not using Windows 2000 (this property is not used in Windows 2000).</para>
		/// <para><strong>Minimum platform:</strong> Requires Windows XP or Windows Server 2003.</para></summary>
		public System.Nullable<uint> LowThresholdOnClientObjects { get { return ManagementObject["LowThresholdOnClientObjects"] as System.Nullable<uint>; } set {  ManagementObject["LowThresholdOnClientObjects"] = value; } }

		/// <summary>
		/// <para>Gets or sets the low threshold on WMI event. A record of these events is kept, but once the number of events goes above this threshold, they are identified as possible threshold violations and a counter on number of event threshold violations is incremented.</para>
		/// <para><strong>Minimum platform:</strong> Requires Windows XP or Windows Server 2003.</para></summary>
		public System.Nullable<uint> LowThresholdOnEvents { get { return ManagementObject["LowThresholdOnEvents"] as System.Nullable<uint>; } set {  ManagementObject["LowThresholdOnEvents"] = value; } }

		/// <summary>
		/// <para>Gets or sets the maximum size in bytes that a WMI log file can reach before it is purged.</para>
		/// <para><strong>Minimum platform:</strong> Requires Windows XP or Windows Server 2003.</para></summary>
		public System.Nullable<uint> MaxLogFileSize { get { return ManagementObject["MaxLogFileSize"] as System.Nullable<uint>; } set {  ManagementObject["MaxLogFileSize"] = value; } }

		/// <summary>
		/// <para>Gets or sets the maximum wait time in milliseconds on client object events to be delivered before a new event comes in which would cause these events to be discarded. If you are using Windows 2000, this property is not used.</para>
		/// <para><strong>Minimum platform:</strong> Requires Windows XP or Windows Server 2003.</para></summary>
		public System.Nullable<uint> MaxWaitOnClientObjects { get { return ManagementObject["MaxWaitOnClientObjects"] as System.Nullable<uint>; } set {  ManagementObject["MaxWaitOnClientObjects"] = value; } }

		/// <summary>
		/// <para>Gets or sets the maximum wait time in milliseconds on an event to be delivered before a new event comes in which would cause this event to be discarded.</para>
		/// <para><strong>Minimum platform:</strong> Requires Windows XP or Windows Server 2003.</para></summary>
		public System.Nullable<uint> MaxWaitOnEvents { get { return ManagementObject["MaxWaitOnEvents"] as System.Nullable<uint>; } set {  ManagementObject["MaxWaitOnEvents"] = value; } }

		/// <summary>
		/// <para>Reserved.</para></summary>
		public string MofSelfInstallDirectory { get { return ManagementObject["MofSelfInstallDirectory"] as string; } set {  ManagementObject["MofSelfInstallDirectory"] = value; } }

		/// <summary>
		/// <para>Gets or sets a string identifying this specific instance of the Win32_ComputerSystem class. This has no relevance in this release of Windows.</para></summary>
		public string SettingID { get { return ManagementObject["SettingID"] as string; } set {  ManagementObject["SettingID"] = value; } }

		public Win32_WMISetting(ManagementObject obj) { ManagementObject = obj; }
		
		/// <summary>
		/// Returns a generic list of WMI Win32_WMISetting instances.
		/// To only select some Win32_WMISettings, you can use a filter like amongst others Name, DeviceID, Status
		/// </summary>
		public static IList<Win32_WMISetting> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Win32_WMISetting> oWin32_WMISettings = new List<Win32_WMISetting>();
			ManagementScope oManagementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			oManagementScope.Connect();
			string sQuery = @"select * from Win32_WMISetting";
			if(!String.IsNullOrEmpty(filter)) sQuery = sQuery + " where " + filter;
			ObjectQuery oObjectQuery = new ObjectQuery(sQuery);
			using(ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oManagementScope, oObjectQuery))
			{
				oSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				using(ManagementObjectCollection oResults = oSearcher.Get())
				{
					foreach(ManagementObject oManagementObject in oResults) oWin32_WMISettings.Add(new Win32_WMISetting(oManagementObject));
				}
			}
			return oWin32_WMISettings;
		}

		/// <summary>
		/// <para>Gets or sets the management object on which this instance is based.</para></summary>
		public ManagementObject ManagementObject { get; set; }
	};
}
