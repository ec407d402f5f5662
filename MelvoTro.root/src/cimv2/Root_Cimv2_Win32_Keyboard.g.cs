using System.Collections;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
	public class Win32_Keyboard
	{
		public ManagementObject ManagementObject { get; set; }
		public uint? Availability { get { return ManagementObject["Availability"] as uint?; } set { ManagementObject["Availability"] = value; } }
		public string Caption { get { return ManagementObject["Caption"] as string; } set { ManagementObject["Caption"] = value; } }
		public uint? ConfigManagerErrorCode { get { return ManagementObject["ConfigManagerErrorCode"] as uint?; } set { ManagementObject["ConfigManagerErrorCode"] = value; } }
		public bool? ConfigManagerUserConfig { get { return ManagementObject["ConfigManagerUserConfig"] as bool?; } set { ManagementObject["ConfigManagerUserConfig"] = value; } }
		public string CreationClassName { get { return ManagementObject["CreationClassName"] as string; } set { ManagementObject["CreationClassName"] = value; } }
		public string Description { get { return ManagementObject["Description"] as string; } set { ManagementObject["Description"] = value; } }
		public string DeviceID { get { return ManagementObject["DeviceID"] as string; } set { ManagementObject["DeviceID"] = value; } }
		public bool? ErrorCleared { get { return ManagementObject["ErrorCleared"] as bool?; } set { ManagementObject["ErrorCleared"] = value; } }
		public string ErrorDescription { get { return ManagementObject["ErrorDescription"] as string; } set { ManagementObject["ErrorDescription"] = value; } }
		public System.DateTime? InstallDate { get { if (ManagementObject["InstallDate"] != null) { return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string); } return null; } set { ManagementObject["InstallDate"] = value; } }
		public bool? IsLocked { get { return ManagementObject["IsLocked"] as bool?; } set { ManagementObject["IsLocked"] = value; } }
		public uint? LastErrorCode { get { return ManagementObject["LastErrorCode"] as uint?; } set { ManagementObject["LastErrorCode"] = value; } }
		public string Layout { get { return ManagementObject["Layout"] as string; } set { ManagementObject["Layout"] = value; } }
		public string Name { get { return ManagementObject["Name"] as string; } set { ManagementObject["Name"] = value; } }
		public uint? NumberOfFunctionKeys { get { return ManagementObject["NumberOfFunctionKeys"] as uint?; } set { ManagementObject["NumberOfFunctionKeys"] = value; } }
		public uint? Password { get { return ManagementObject["Password"] as uint?; } set { ManagementObject["Password"] = value; } }
		public string PNPDeviceID { get { return ManagementObject["PNPDeviceID"] as string; } set { ManagementObject["PNPDeviceID"] = value; } }
		public uint?[] PowerManagementCapabilities { get { return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]); } set { ManagementObject["PowerManagementCapabilities"] = value; } }
		public bool? PowerManagementSupported { get { return ManagementObject["PowerManagementSupported"] as bool?; } set { ManagementObject["PowerManagementSupported"] = value; } }
		public string Status { get { return ManagementObject["Status"] as string; } set { ManagementObject["Status"] = value; } }
		public uint? StatusInfo { get { return ManagementObject["StatusInfo"] as uint?; } set { ManagementObject["StatusInfo"] = value; } }
		public string SystemCreationClassName { get { return ManagementObject["SystemCreationClassName"] as string; } set { ManagementObject["SystemCreationClassName"] = value; } }
		public string SystemName { get { return ManagementObject["SystemName"] as string; } set { ManagementObject["SystemName"] = value; } }

		public Win32_Keyboard(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		public static IList<Win32_Keyboard> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<Win32_Keyboard> result = new List<Win32_Keyboard>();
			ManagementScope scope = new ManagementScope(string.Format(@"\\{0}\root\cimv2", computerName));
			scope.Connect();
			string wqlQuery = "select * from Win32_Keyboard";
			if (!string.IsNullOrEmpty(filter))
			{
				wqlQuery += " where " + filter;
			}
			ObjectQuery objectQuery = new ObjectQuery(wqlQuery);
			using (var searcher = new ManagementObjectSearcher(scope, objectQuery))
			{
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using (ManagementObjectCollection items = searcher.Get())
				{
					foreach (ManagementObject item in items)
					{
						result.Add(new Win32_Keyboard(item));
					}
				}
			}
			return result;
		}

		public uint? SetPowerState(uint? PowerState, string Time)
		{
			var inParams = ManagementObject.GetMethodParameters("SetPowerState");
			inParams["PowerState"] = PowerState;
			inParams["Time"] = Time;
			var result = ManagementObject.InvokeMethod("SetPowerState", inParams, null);
			return result["ReturnValue"] as uint?;
		}

		public uint? Reset()
		{
			var inParams = ManagementObject.GetMethodParameters("Reset");
			var result = ManagementObject.InvokeMethod("Reset", inParams, null);
			return result["ReturnValue"] as uint?;
		}

	}
}
