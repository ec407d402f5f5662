using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.cimv2
{
	/// <summary>
	/// <para>Quota settings for a specific hard disk drive.</para>
	/// <para>Disk quotas provide an administrative feature for Windows 2000/NT-based file systems that enables administrators to display and control space usage on volumes. To access quota information for an application, use Win32 functions such as the GetDiskFreeSpace and GetDiskFreeSpaceEx functions (see Volume Space). In general, for each volume you select the disk quota management option in the Disk Management snap-in and then use the Disk Quota Management Administrative Tool to manage quotas. Various options are available for setting quotas and managing file system resources on a per-user-per-volume basis (see Enabling Disk Quotas). Microsoft Windows 95/98 and Microsoft Windows Me only support the File Allocation Table (FAT) file system, which does not support NTFS disk quotas.</para></summary>
	public class Win32_QuotaSetting
	{
		/// <summary>
		/// <para>Gets or sets the type of short description of the object. A short textual description (one- line string) of the object.</para>
		/// <para><strong>Minimum platform:</strong> Requires Windows 2000.</para></summary>
		public string Caption { get { return ManagementObject["Caption"] as string; } set {  ManagementObject["Caption"] = value; } }

		/// <summary>
		/// <para>Gets or sets the unsigned integer value that specifies default limit of disk space assigned to a user, in bytes.</para>
		/// <para>To display the quota value, use the GetDiskFreeSpace or GetDiskFreeSpaceEx functions.</para>
		/// <para><strong>Minimum platform:</strong> Requires Windows 2000.</para></summary>
		public System.Nullable<long> DefaultLimit { get { return ManagementObject["DefaultLimit"] as System.Nullable<long>; } set {  ManagementObject["DefaultLimit"] = value; } }

		/// <summary>
		/// <para>Gets or sets the unsigned integer value that specifies default warning limit of disk space assigned to a user, in bytes.</para>
		/// <para>To display the quota value, use the GetDiskFreeSpace or GetDiskFreeSpaceEx functions.</para>
		/// <para><strong>Minimum platform:</strong> Requires Windows 2000.</para></summary>
		public System.Nullable<long> DefaultWarningLimit { get { return ManagementObject["DefaultWarningLimit"] as System.Nullable<long>; } set {  ManagementObject["DefaultWarningLimit"] = value; } }

		/// <summary>
		/// <para>Gets or sets the type of detailed description of the object. A textual description of the object.</para>
		/// <para><strong>Minimum platform:</strong> Requires Windows 2000.</para></summary>
		public string Description { get { return ManagementObject["Description"] as string; } set {  ManagementObject["Description"] = value; } }

		/// <summary>
		/// <para>Indicates that a notification is sent when the specified quota limit is exceeded.</para>
		/// <para>If the value is <strong>true</strong>, an exceeded quota limit generates a Quota Exceeded event. This event monitors the value of the ExceededNotification property and notifies you when it is true.</para>
		/// <para><strong>Minimum platform:</strong> Requires Windows 2000.</para></summary>
		public System.Nullable<bool> ExceededNotification { get { return ManagementObject["ExceededNotification"] as System.Nullable<bool>; } set {  ManagementObject["ExceededNotification"] = value; } }

		/// <summary>
		/// <para>Gets or sets the string that uniquely identifies a disk quota setting. This key will have the form "<account>\<volume path>". The <strong>account</strong> will either be a string representation of a SID, for example, "S-1-5-21" for any account that has a SID, or "NULLSID" for a default setting.</para>
		/// <para><strong>Minimum platform:</strong> Requires Windows 2000.</para></summary>
		public string SettingID { get { return ManagementObject["SettingID"] as string; } set {  ManagementObject["SettingID"] = value; } }

		/// <summary>
		/// <para>Indicates the value of the quota in its current state. Quotas can exist for a specified user or volume.</para>
		/// <para>When the value of <strong>State</strong> is 0, the volume is tracking the quota. When the value of <strong>State</strong> is 1, the volume is not tracking the quota. When the value of <strong>State</strong> is 2, we are reconciling with the quotas to determine the correct state. During this stage, the user will have exclusive control of the volume to ensure the state remains constant during the reconciliation process.</para>
		/// <para><strong>Minimum platform:</strong> Requires Windows 2000.</para></summary>
		public System.Nullable<uint> State { get { return ManagementObject["State"] as System.Nullable<uint>; } set {  ManagementObject["State"] = value; } }

		/// <summary>
		/// <para>Gets or sets the volume associated with a volume quota or a volume and user quota.</para>
		/// <para>A volume is a logical storage device such as C:\.</para>
		/// <para><strong>Minimum platform:</strong> Requires Windows 2000.</para></summary>
		public string VolumePath { get { return ManagementObject["VolumePath"] as string; } set {  ManagementObject["VolumePath"] = value; } }

		/// <summary>
		/// <para>If the value is <strong>true</strong>, an exceeded warning limit generates a Quota Warning event.</para>
		/// <para>This event monitors the value of the WarningExceededNotification property and notifies you when it is true.</para>
		/// <para><strong>Minimum platform:</strong> Requires Windows 2000.</para></summary>
		public System.Nullable<bool> WarningExceededNotification { get { return ManagementObject["WarningExceededNotification"] as System.Nullable<bool>; } set {  ManagementObject["WarningExceededNotification"] = value; } }

		public Win32_QuotaSetting(ManagementObject obj) { ManagementObject = obj; }
		
		/// <summary>
		/// Returns a generic list of WMI Win32_QuotaSetting instances.
		/// To only select some Win32_QuotaSettings, you can use a filter like amongst others Name, DeviceID, Status
		/// </summary>
		public static IList<Win32_QuotaSetting> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Win32_QuotaSetting> oWin32_QuotaSettings = new List<Win32_QuotaSetting>();
			ManagementScope oManagementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			oManagementScope.Connect();
			string sQuery = @"select * from Win32_QuotaSetting";
			if(!String.IsNullOrEmpty(filter)) sQuery = sQuery + " where " + filter;
			ObjectQuery oObjectQuery = new ObjectQuery(sQuery);
			using(ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oManagementScope, oObjectQuery))
			{
				oSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
				using(ManagementObjectCollection oResults = oSearcher.Get())
					foreach(ManagementObject oManagementObject in oResults) oWin32_QuotaSettings.Add(new Win32_QuotaSetting(oManagementObject));
			}
			return oWin32_QuotaSettings;
		}

		/// <summary>
		/// <para>Gets or sets the management object on which this instance is based.</para></summary>
		public ManagementObject ManagementObject { get; set; }
	};
}
