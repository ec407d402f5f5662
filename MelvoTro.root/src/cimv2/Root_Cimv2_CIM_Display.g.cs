using System.Collections;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
	/// <summary>
	/// The CIM_Display object can be used for the representation of a display device, such as a monitor or flat panel display.
	/// </summary>
	public class CIM_Display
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
		/// <summary>
		/// A free format string that defines the externally visible name of the display device.
		/// </summary>
		public string Name { get { return ManagementObject["Name"] as string; } set { ManagementObject["Name"] = value; } }
		public string PNPDeviceID { get { return ManagementObject["PNPDeviceID"] as string; } set { ManagementObject["PNPDeviceID"] = value; } }
		public uint?[] PowerManagementCapabilities { get { return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]); } set { ManagementObject["PowerManagementCapabilities"] = value; } }
		public bool? PowerManagementSupported { get { return ManagementObject["PowerManagementSupported"] as bool?; } set { ManagementObject["PowerManagementSupported"] = value; } }
		/// <summary>
		/// The Status property is a string indicating the current status of the object. Various operational and non-operational statuses can be defined. Operational statuses are 'OK', 'Degraded', and 'Pred Fail' (an element, such as a SMART-enabled hard disk drive, may be functioning properly but predicting a failure in the near future). Non-operational statuses can also be specified. These are 'Error', 'Starting', 'Stopping', and 'Service'. The latter, 'Service', could apply during mirror-resilvering of a disk, reload of a user permissions list, or other administrative work. Not all such work is on-line, yet the managed element is neither 'OK' nor in one of the other states.
		/// </summary>
		public string Status { get { return ManagementObject["Status"] as string; } set { ManagementObject["Status"] = value; } }
		public uint? StatusInfo { get { return ManagementObject["StatusInfo"] as uint?; } set { ManagementObject["StatusInfo"] = value; } }
		/// <summary>
		/// Key of CIM_System instance to which this logical device is 'Realized'.  This property overrides the inherited proeprties requiring it to be a key.
		/// </summary>
		public string SystemCreationClassName { get { return ManagementObject["SystemCreationClassName"] as string; } set { ManagementObject["SystemCreationClassName"] = value; } }
		/// <summary>
		/// Key of CIM_System instance to which this logical device is 'Realized'.  This property overrides the inherited proeprties requiring it to be a key.
		/// </summary>
		public string SystemName { get { return ManagementObject["SystemName"] as string; } set { ManagementObject["SystemName"] = value; } }

		public CIM_Display(ManagementObject obj)
		{
			ManagementObject = obj;
		}
		
		public static IList<CIM_Display> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<CIM_Display> result = new List<CIM_Display>();
			ManagementScope scope = new ManagementScope(string.Format(@"\\{0}\root\cimv2", computerName));
			scope.Connect();
			string wqlQuery = "select * from CIM_Display";
			if (!string.IsNullOrEmpty(filter))
			{
				wqlQuery += " where " + filter;
			}
			ObjectQuery objectQuery = new ObjectQuery(wqlQuery);
			using (var searcher = new ManagementObjectSearcher(scope, objectQuery))
			{
				searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
				using (ManagementObjectCollection collection = searcher.Get())
				{
					foreach (ManagementObject item in collection)
					{
						result.Add(new CIM_Display(item));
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
