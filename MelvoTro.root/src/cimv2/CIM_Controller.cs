using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
	public class CIM_Controller
	{
	    public ManagementObject ManagementObject { get; set; }

		//Available, Property for retrieving/setting the 'Availability' property value
		public uint? Availability {
            get { return ManagementObject["Availability"] as uint?; }
            set { ManagementObject["Availability"] = value; }
        }

		//Available, Property for retrieving/setting the 'Caption' property value
		public string Caption {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

		//Available, Property for retrieving/setting the 'ConfigManagerErrorCode' property value
		public uint? ConfigManagerErrorCode {
            get { return ManagementObject["ConfigManagerErrorCode"] as uint?; }
            set { ManagementObject["ConfigManagerErrorCode"] = value; }
        }

		//Available, Property for retrieving/setting the 'ConfigManagerUserConfig' property value
		public bool? ConfigManagerUserConfig {
            get { return ManagementObject["ConfigManagerUserConfig"] as bool?; }
            set { ManagementObject["ConfigManagerUserConfig"] = value; }
        }

		//Available, Property for retrieving/setting the 'CreationClassName' property value
		public string CreationClassName {
            get { return ManagementObject["CreationClassName"] as string; }
            set { ManagementObject["CreationClassName"] = value; }
        }

		//Available, Property for retrieving/setting the 'Description' property value
		public string Description {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

		//Available, Property for retrieving/setting the 'DeviceID' property value
		public string DeviceID {
            get { return ManagementObject["DeviceID"] as string; }
            set { ManagementObject["DeviceID"] = value; }
        }

		//Available, Property for retrieving/setting the 'ErrorCleared' property value
		public bool? ErrorCleared {
            get { return ManagementObject["ErrorCleared"] as bool?; }
            set { ManagementObject["ErrorCleared"] = value; }
        }

		//Available, Property for retrieving/setting the 'ErrorDescription' property value
		public string ErrorDescription {
            get { return ManagementObject["ErrorDescription"] as string; }
            set { ManagementObject["ErrorDescription"] = value; }
        }

		//Available, Property for retrieving/setting the 'InstallDate' property value
		public DateTime? InstallDate {
            get { return (ManagementObject["InstallDate"] != null) ? ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string) : (DateTime?)null; }
            set { ManagementObject["InstallDate"] = value; }
        }

		//Available, Property for retrieving/setting the 'LastErrorCode' property value
		public uint? LastErrorCode {
            get { return ManagementObject["LastErrorCode"] as uint?; }
            set { ManagementObject["LastErrorCode"] = value; }
        }

		//Available, Property for retrieving/setting the 'MaxNumberControlled' property value
		public uint? MaxNumberControlled {
            get { return ManagementObject["MaxNumberControlled"] as uint?; }
            set { ManagementObject["MaxNumberControlled"] = value; }
        }

		//Available, Property for retrieving/setting the 'Name' property value
		public string Name {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

		//Available, Property for retrieving/setting the 'PNPDeviceID' property value
		public string PNPDeviceID {
            get { return ManagementObject["PNPDeviceID"] as string; }
            set { ManagementObject["PNPDeviceID"] = value; }
        }

		//Available, Property for retrieving/setting the 'PowerManagementCapabilities' property value
		public uint?[] PowerManagementCapabilities {
            get { return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]); }
            set { ManagementObject["PowerManagementCapabilities"] = value; }
        }

		//Available, Property for retrieving/setting the 'PowerManagementSupported' property value
		public bool? PowerManagementSupported {
            get { return ManagementObject["PowerManagementSupported"] as bool?; }
            set { ManagementObject["PowerManagementSupported"] = value; }
        }

		//Available, Property for retrieving/setting the 'ProtocolSupported' property value
		public uint? ProtocolSupported {
            get { return ManagementObject["ProtocolSupported"] as uint?; }
            set { ManagementObject["ProtocolSupported"] = value; }
        }

		//Available, Property for retrieving/setting the 'Status' property value
		public string Status {
            get { return ManagementObject["Status"] as string; }
            set { ManagementObject["Status"] = value; }
        }

		//Available, Property for retrieving/setting the 'StatusInfo' property value
		public uint? StatusInfo {
            get { return ManagementObject["StatusInfo"] as uint?; }
            set { ManagementObject["StatusInfo"] = value; }
        }

		//Available, Property for retrieving/setting the 'SystemCreationClassName' property value
		public string SystemCreationClassName {
            get { return ManagementObject["SystemCreationClassName"] as string; }
            set { ManagementObject["SystemCreationClassName"] = value; }
        }

		//Available, Property for retrieving/setting the 'SystemName' property value
		public string SystemName {
            get { return ManagementObject["SystemName"] as string; }
            set { ManagementObject["SystemName"] = value; }
        }

		//Available, Property for retrieving/setting the 'TimeOfLastReset' property value
		public DateTime? TimeOfLastReset {
            get { return (ManagementObject["TimeOfLastReset"] != null) ? ManagementDateTimeConverter.ToDateTime(ManagementObject["TimeOfLastReset"] as string) : (DateTime?)null; }
            set { ManagementObject["TimeOfLastReset"] = value; }
        }


		//Constuctors with object passed in
		public CIM_Controller(ManagementObject obj){
		    ManagementObject = obj;
		}

		
		// Constructors with machine and filter
		// Machine = "." is default the localmachine
		public static IList<CIM_Controller> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
		    var list = new List<CIM_Controller>();
		    
		    var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
		    scope.Connect();
		    
		    string queryString = "select * from CIM_Controller";
		    if(!String.IsNullOrEmpty(filter)) { queryString += " where " + filter; }
            var query = new ObjectQuery(queryString);
            
            var searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
            foreach (ManagementObject result in searcher.Get()) {
                list.Add(new CIM_Controller(result));
            }
            
            return list;
        }


		//Method for SetPowerState
		public uint? SetPowerState(uint? PowerState, string Time) {
		    var inParams = ManagementObject.GetMethodParameters("SetPowerState");
            inParams["PowerState"] = PowerState;
            inParams["Time"] = Time;

		    var outParams = ManagementObject.InvokeMethod("SetPowerState", inParams, null);

		    return outParams["ReturnValue"] as uint?;
		}

		//Method for Reset
		public uint? Reset() {
		    var inParams = ManagementObject.GetMethodParameters("Reset");


		    var outParams = ManagementObject.InvokeMethod("Reset", inParams, null);

		    return outParams["ReturnValue"] as uint?;
		}
	}
}
