using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.cimv2
{
	/// <summary>
	/// <para>A configuration for the video display in a computer system.</para>
	/// <para>Note  Windows Server 2003:  This class is not implemented.</para>
	/// <para>If this class is implemented by a provider, any instances of a video display provided to the operating system are registered with a CIM or WMI provider consumer.</para>
	/// <para>This class corresponds to the <a href="/previous-versions/aa394071(v=vs.85)">DEVMODE</a> data structure.</para></summary>
	public class Win32_DisplayControllerConfiguration
	{
		/// <summary>
		/// <para>Gets or sets the number of bits per pixel.</para></summary>
		public System.Nullable<uint> BitsPerPixel { get { return ManagementObject["BitsPerPixel"] as System.Nullable<uint>; } set {  ManagementObject["BitsPerPixel"] = value; } }

		/// <summary>
		/// <para>Gets or sets the type of short description of the object. A short textual description (one- line string) of the object.</para></summary>
		public string Caption { get { return ManagementObject["Caption"] as string; } set {  ManagementObject["Caption"] = value; } }

		/// <summary>
		/// <para>Gets or sets the number of color planes.</para></summary>
		public System.Nullable<uint> ColorPlanes { get { return ManagementObject["ColorPlanes"] as System.Nullable<uint>; } set {  ManagementObject["ColorPlanes"] = value; } }

		/// <summary>
		/// <para>Gets or sets the type of detailed description of the object. A textual description of the object.</para></summary>
		public string Description { get { return ManagementObject["Description"] as string; } set {  ManagementObject["Description"] = value; } }

		/// <summary>
		/// <para>Number of entries in the device's color table (applicable only when BitsPerPel is equal to or less than 8).</para></summary>
		public System.Nullable<uint> DeviceEntriesInAColorTable { get { return ManagementObject["DeviceEntriesInAColorTable"] as System.Nullable<uint>; } set {  ManagementObject["DeviceEntriesInAColorTable"] = value; } }

		/// <summary>
		/// <para>Number of device-specific pens in the device's color table, this works out to DeviceEntriesInAColorTable - ReservedSystemPaletteEntries.</para></summary>
		public System.Nullable<uint> DeviceSpecificPens { get { return ManagementObject["DeviceSpecificPens"] as System.Nullable<uint>; } set {  ManagementObject["DeviceSpecificPens"] = value; } }

		/// <summary>
		/// <para>Gets or sets the horizontal resolution. If applicable, this is specified in pixels.</para></summary>
		public System.Nullable<uint> HorizontalResolution { get { return ManagementObject["HorizontalResolution"] as System.Nullable<uint>; } set {  ManagementObject["HorizontalResolution"] = value; } }

		/// <summary>
		/// <para>Gets or sets the configured device's name. The device name is a registry value, such as "Display0", "Display1", etc.</para></summary>
		public string Name { get { return ManagementObject["Name"] as string; } set {  ManagementObject["Name"] = value; } }

		/// <summary>
		/// <para>Gets or sets the configured device's refresh rate, in hertz. This property is valid when the display driver provides valid refresh-rate information.</para></summary>
		public System.Nullable<int> RefreshRate { get { return ManagementObject["RefreshRate"] as System.Nullable<int>; } set {  ManagementObject["RefreshRate"] = value; } }

		/// <summary>
		/// <para>Gets or sets the count of reserved entries (DeviceEntriesInAColorTable) in the system palette (when BitsPerPel is the equal or less than 8).</para></summary>
		public System.Nullable<uint> ReservedSystemPaletteEntries { get { return ManagementObject["ReservedSystemPaletteEntries"] as System.Nullable<uint>; } set {  ManagementObject["ReservedSystemPaletteEntries"] = value; } }

		/// <summary>
		/// <para>Gets or sets the unique identifier for the controller configuration.</para></summary>
		public string SettingID { get { return ManagementObject["SettingID"] as string; } set {  ManagementObject["SettingID"] = value; } }

		/// <summary>
		/// <para>Gets or sets the system palette size (when BitsPerPel is the equal or less than 8).</para></summary>
		public System.Nullable<uint> SystemPaletteEntries { get { return ManagementObject["SystemPaletteEntries"] as System.Nullable<uint>; } set {  ManagementObject["SystemPaletteEntries"] = value; } }

		/// <summary>
		/// <para>Gets or sets the vertical resolution. If applicable, this is specified in pixels.</para></summary>
		public System.Nullable<uint> VerticalResolution { get { return ManagementObject["VerticalResolution"] as System.Nullable<uint>; } set {  ManagementObject["VerticalResolution"] = value; } }

		/// <summary>
		/// <para>Gets or sets a description of the configured video mode.</para></summary>
		public string VideoMode { get { return ManagementObject["VideoMode"] as string; } set {  ManagementObject["VideoMode"] = value; } }

		public Win32_DisplayControllerConfiguration(ManagementObject obj) { ManagementObject = obj; }
		
		/// <summary>
		/// Returns a generic list of WMI Win32_DisplayControllerConfiguration instances.
		/// To only select some Win32_DisplayControllerConfigurations, you can use a filter like amongst others Name, DeviceID, Status
		/// </summary>
		public static IList<Win32_DisplayControllerConfiguration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Win32_DisplayControllerConfiguration> oWin32_DisplayControllerConfigurations = new List<Win32_DisplayControllerConfiguration>();
			ManagementScope oManagementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
			oManagementScope.Connect();
			string sQuery = @"select * from Win32_DisplayControllerConfiguration";
			if(!String.IsNullOrEmpty(filter)) sQuery = sQuery + " where " + filter;
			ObjectQuery oObjectQuery = new ObjectQuery(sQuery);
			ManagementObjectSearcher oSearcher = new ManagementObjectSearcher(oManagementScope, oObjectQuery);
			oSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
			foreach(ManagementObject oManagementObject in oSearcher.Get()) oWin32_DisplayControllerConfigurations.Add(new Win32_DisplayControllerConfiguration(oManagementObject));
			return oWin32_DisplayControllerConfigurations;
		}

		/// <summary>
		/// <para>Gets or sets the management object on which this instance is based.</para></summary>
		public ManagementObject ManagementObject { get; set; }
	};
}
