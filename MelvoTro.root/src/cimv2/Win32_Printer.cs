using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.cimv2
{
	public class Win32_Printer
	{
	    public ManagementObject ManagementObject { get; set; }

		//Available, Property for retrieving/setting the 'Attributes' property value
		public uint? Attributes {
            get { return ManagementObject["Attributes"] as uint?; }
            set { ManagementObject["Attributes"] = value; }
        }

		//Available, Property for retrieving/setting the 'Availability' property value
		public uint? Availability {
            get { return ManagementObject["Availability"] as ushort?; }
            set { ManagementObject["Availability"] = value; }
        }

		//Available, Property for retrieving/setting the 'AvailableJobSheets' property value
		public string[] AvailableJobSheets {
            get { return ManagementObject["AvailableJobSheets"] as string[]; }
            set { ManagementObject["AvailableJobSheets"] = value; }
        }

		//Available, Property for retrieving/setting the 'AveragePagesPerMinute' property value
		public uint? AveragePagesPerMinute {
            get { return ManagementObject["AveragePagesPerMinute"] as uint?; }
            set { ManagementObject["AveragePagesPerMinute"] = value; }
        }

		//Available, Property for retrieving/setting the 'Capabilities' property value
		public uint?[] Capabilities {
            get { return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["Capabilities"]); }
            set { ManagementObject["Capabilities"] = value; }
        }

		//Available, Property for retrieving/setting the 'CapabilityDescriptions' property value
		public string[] CapabilityDescriptions {
            get { return ManagementObject["CapabilityDescriptions"] as string[]; }
            set { ManagementObject["CapabilityDescriptions"] = value; }
        }

		//Available, Property for retrieving/setting the 'Caption' property value
		public string Caption {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

		//Available, Property for retrieving/setting the 'CharSetsSupported' property value
		public string[] CharSetsSupported {
            get { return ManagementObject["CharSetsSupported"] as string[]; }
            set { ManagementObject["CharSetsSupported"] = value; }
        }

		//Available, Property for retrieving/setting the 'Comment' property value
		public string Comment {
            get { return ManagementObject["Comment"] as string; }
            set { ManagementObject["Comment"] = value; }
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

		//Available, Property for retrieving/setting the 'CurrentCapabilities' property value
		public uint?[] CurrentCapabilities {
            get { return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["CurrentCapabilities"]); }
            set { ManagementObject["CurrentCapabilities"] = value; }
        }

		//Available, Property for retrieving/setting the 'CurrentCharSet' property value
		public string CurrentCharSet {
            get { return ManagementObject["CurrentCharSet"] as string; }
            set { ManagementObject["CurrentCharSet"] = value; }
        }

		//Available, Property for retrieving/setting the 'CurrentLanguage' property value
		public uint? CurrentLanguage {
            get { return ManagementObject["CurrentLanguage"] as uint?; }
            set { ManagementObject["CurrentLanguage"] = value; }
        }

		//Available, Property for retrieving/setting the 'CurrentMimeType' property value
		public string CurrentMimeType {
            get { return ManagementObject["CurrentMimeType"] as string; }
            set { ManagementObject["CurrentMimeType"] = value; }
        }

		//Available, Property for retrieving/setting the 'CurrentNaturalLanguage' property value
		public string CurrentNaturalLanguage {
            get { return ManagementObject["CurrentNaturalLanguage"] as string; }
            set { ManagementObject["CurrentNaturalLanguage"] = value; }
        }

		//Available, Property for retrieving/setting the 'CurrentPaperType' property value
		public string CurrentPaperType {
            get { return ManagementObject["CurrentPaperType"] as string; }
            set { ManagementObject["CurrentPaperType"] = value; }
        }

		//Available, Property for retrieving/setting the 'Default' property value
		public bool? Default {
            get { return ManagementObject["Default"] as bool?; }
            set { ManagementObject["Default"] = value; }
        }

		//Available, Property for retrieving/setting the 'DefaultCapabilities' property value
		public uint?[] DefaultCapabilities {
            get { return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["DefaultCapabilities"]); }
            set { ManagementObject["DefaultCapabilities"] = value; }
        }

		//Available, Property for retrieving/setting the 'DefaultCopies' property value
		public uint? DefaultCopies {
            get { return ManagementObject["DefaultCopies"] as uint?; }
            set { ManagementObject["DefaultCopies"] = value; }
        }

		//Available, Property for retrieving/setting the 'DefaultLanguage' property value
		public uint? DefaultLanguage {
            get { return ManagementObject["DefaultLanguage"] as uint?; }
            set { ManagementObject["DefaultLanguage"] = value; }
        }

		//Available, Property for retrieving/setting the 'DefaultMimeType' property value
		public string DefaultMimeType {
            get { return ManagementObject["DefaultMimeType"] as string; }
            set { ManagementObject["DefaultMimeType"] = value; }
        }

		//Available, Property for retrieving/setting the 'DefaultNumberUp' property value
		public uint? DefaultNumberUp {
            get { return ManagementObject["DefaultNumberUp"] as uint?; }
            set { ManagementObject["DefaultNumberUp"] = value; }
        }

		//Available, Property for retrieving/setting the 'DefaultPaperType' property value
		public string DefaultPaperType {
            get { return ManagementObject["DefaultPaperType"] as string; }
            set { ManagementObject["DefaultPaperType"] = value; }
        }

		//Available, Property for retrieving/setting the 'DefaultPriority' property value
		public uint? DefaultPriority {
            get { return ManagementObject["DefaultPriority"] as uint?; }
            set { ManagementObject["DefaultPriority"] = value; }
        }

		//Available, Property for retrieving/setting the 'Description' property value
		public string Description {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

		//Available, Property for retrieving/setting the 'DetectedErrorState' property value
		public uint? DetectedErrorState {
            get { return ManagementObject["DetectedErrorState"] as ushort?; }
            set { ManagementObject["DetectedErrorState"] = value; }
        }

		//Available, Property for retrieving/setting the 'DeviceID' property value
		public string DeviceID {
            get { return ManagementObject["DeviceID"] as string; }
            set { ManagementObject["DeviceID"] = value; }
        }

		//Available, Property for retrieving/setting the 'Direct' property value
		public bool? Direct {
            get { return ManagementObject["Direct"] as bool?; }
            set { ManagementObject["Direct"] = value; }
        }

		//Available, Property for retrieving/setting the 'DoCompleteFirst' property value
		public bool? DoCompleteFirst {
            get { return ManagementObject["DoCompleteFirst"] as bool?; }
            set { ManagementObject["DoCompleteFirst"] = value; }
        }

		//Available, Property for retrieving/setting the 'DriverName' property value
		public string DriverName {
            get { return ManagementObject["DriverName"] as string; }
            set { ManagementObject["DriverName"] = value; }
        }

		//Available, Property for retrieving/setting the 'EnableBIDI' property value
		public bool? EnableBIDI {
            get { return ManagementObject["EnableBIDI"] as bool?; }
            set { ManagementObject["EnableBIDI"] = value; }
        }

		//Available, Property for retrieving/setting the 'EnableDevQueryPrint' property value
		public bool? EnableDevQueryPrint {
            get { return ManagementObject["EnableDevQueryPrint"] as bool?; }
            set { ManagementObject["EnableDevQueryPrint"] = value; }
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

		//Available, Property for retrieving/setting the 'ErrorInformation' property value
		public string[] ErrorInformation {
            get { return ManagementObject["ErrorInformation"] as string[]; }
            set { ManagementObject["ErrorInformation"] = value; }
        }

		//Available, Property for retrieving/setting the 'ExtendedDetectedErrorState' property value
		public uint? ExtendedDetectedErrorState {
            get { return ManagementObject["ExtendedDetectedErrorState"] as ushort?; }
            set { ManagementObject["ExtendedDetectedErrorState"] = value; }
        }

		//Available, Property for retrieving/setting the 'ExtendedPrinterStatus' property value
		public uint? ExtendedPrinterStatus {
            get { return ManagementObject["ExtendedPrinterStatus"] as ushort?; }
            set { ManagementObject["ExtendedPrinterStatus"] = value; }
        }

		//Available, Property for retrieving/setting the 'Hidden' property value
		public bool? Hidden {
            get { return ManagementObject["Hidden"] as bool?; }
            set { ManagementObject["Hidden"] = value; }
        }

		//Available, Property for retrieving/setting the 'HorizontalResolution' property value
		public uint? HorizontalResolution {
            get { return ManagementObject["HorizontalResolution"] as uint?; }
            set { ManagementObject["HorizontalResolution"] = value; }
        }

		//Available, Property for retrieving/setting the 'InstallDate' property value
		public DateTime? InstallDate {
            get { return (ManagementObject["InstallDate"] != null) ? ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string) : (DateTime?)null; }
            set { ManagementObject["InstallDate"] = value; }
        }

		//Available, Property for retrieving/setting the 'JobCountSinceLastReset' property value
		public uint? JobCountSinceLastReset {
            get { return ManagementObject["JobCountSinceLastReset"] as uint?; }
            set { ManagementObject["JobCountSinceLastReset"] = value; }
        }

		//Available, Property for retrieving/setting the 'KeepPrintedJobs' property value
		public bool? KeepPrintedJobs {
            get { return ManagementObject["KeepPrintedJobs"] as bool?; }
            set { ManagementObject["KeepPrintedJobs"] = value; }
        }

		//Available, Property for retrieving/setting the 'LanguagesSupported' property value
		public uint?[] LanguagesSupported {
            get { return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["LanguagesSupported"]); }
            set { ManagementObject["LanguagesSupported"] = value; }
        }

		//Available, Property for retrieving/setting the 'LastErrorCode' property value
		public uint? LastErrorCode {
            get { return ManagementObject["LastErrorCode"] as uint?; }
            set { ManagementObject["LastErrorCode"] = value; }
        }

		//Available, Property for retrieving/setting the 'Local' property value
		public bool? Local {
            get { return ManagementObject["Local"] as bool?; }
            set { ManagementObject["Local"] = value; }
        }

		//Available, Property for retrieving/setting the 'Location' property value
		public string Location {
            get { return ManagementObject["Location"] as string; }
            set { ManagementObject["Location"] = value; }
        }

		//Available, Property for retrieving/setting the 'MarkingTechnology' property value
		public uint? MarkingTechnology {
            get { return ManagementObject["MarkingTechnology"] as uint?; }
            set { ManagementObject["MarkingTechnology"] = value; }
        }

		//Available, Property for retrieving/setting the 'MaxCopies' property value
		public uint? MaxCopies {
            get { return ManagementObject["MaxCopies"] as uint?; }
            set { ManagementObject["MaxCopies"] = value; }
        }

		//Available, Property for retrieving/setting the 'MaxNumberUp' property value
		public uint? MaxNumberUp {
            get { return ManagementObject["MaxNumberUp"] as uint?; }
            set { ManagementObject["MaxNumberUp"] = value; }
        }

		//Available, Property for retrieving/setting the 'MaxSizeSupported' property value
		public uint? MaxSizeSupported {
            get { return ManagementObject["MaxSizeSupported"] as uint?; }
            set { ManagementObject["MaxSizeSupported"] = value; }
        }

		//Available, Property for retrieving/setting the 'MimeTypesSupported' property value
		public string[] MimeTypesSupported {
            get { return ManagementObject["MimeTypesSupported"] as string[]; }
            set { ManagementObject["MimeTypesSupported"] = value; }
        }

		//Available, Property for retrieving/setting the 'Name' property value
		public string Name {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

		//Available, Property for retrieving/setting the 'NaturalLanguagesSupported' property value
		public string[] NaturalLanguagesSupported {
            get { return ManagementObject["NaturalLanguagesSupported"] as string[]; }
            set { ManagementObject["NaturalLanguagesSupported"] = value; }
        }

		//Available, Property for retrieving/setting the 'Network' property value
		public bool? Network {
            get { return ManagementObject["Network"] as bool?; }
            set { ManagementObject["Network"] = value; }
        }

		//Available, Property for retrieving/setting the 'PaperSizesSupported' property value
		public uint?[] PaperSizesSupported {
            get { return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PaperSizesSupported"]); }
            set { ManagementObject["PaperSizesSupported"] = value; }
        }

		//Available, Property for retrieving/setting the 'PaperTypesAvailable' property value
		public string[] PaperTypesAvailable {
            get { return ManagementObject["PaperTypesAvailable"] as string[]; }
            set { ManagementObject["PaperTypesAvailable"] = value; }
        }

		//Available, Property for retrieving/setting the 'Parameters' property value
		public string Parameters {
            get { return ManagementObject["Parameters"] as string; }
            set { ManagementObject["Parameters"] = value; }
        }

		//Available, Property for retrieving/setting the 'PNPDeviceID' property value
		public string PNPDeviceID {
            get { return ManagementObject["PNPDeviceID"] as string; }
            set { ManagementObject["PNPDeviceID"] = value; }
        }

		//Available, Property for retrieving/setting the 'PortName' property value
		public string PortName {
            get { return ManagementObject["PortName"] as string; }
            set { ManagementObject["PortName"] = value; }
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

		//Available, Property for retrieving/setting the 'PrinterPaperNames' property value
		public string[] PrinterPaperNames {
            get { return ManagementObject["PrinterPaperNames"] as string[]; }
            set { ManagementObject["PrinterPaperNames"] = value; }
        }

		//Available, Property for retrieving/setting the 'PrinterState' property value
		public uint? PrinterState {
            get { return ManagementObject["PrinterState"] as uint?; }
            set { ManagementObject["PrinterState"] = value; }
        }

		//Available, Property for retrieving/setting the 'PrinterStatus' property value
		public uint? PrinterStatus {
            get { return ManagementObject["PrinterStatus"] as ushort?; }
            set { ManagementObject["PrinterStatus"] = value; }
        }

		//Available, Property for retrieving/setting the 'PrintJobDataType' property value
		public string PrintJobDataType {
            get { return ManagementObject["PrintJobDataType"] as string; }
            set { ManagementObject["PrintJobDataType"] = value; }
        }

		//Available, Property for retrieving/setting the 'PrintProcessor' property value
		public string PrintProcessor {
            get { return ManagementObject["PrintProcessor"] as string; }
            set { ManagementObject["PrintProcessor"] = value; }
        }

		//Available, Property for retrieving/setting the 'Priority' property value
		public uint? Priority {
            get { return ManagementObject["Priority"] as uint?; }
            set { ManagementObject["Priority"] = value; }
        }

		//Available, Property for retrieving/setting the 'Published' property value
		public bool? Published {
            get { return ManagementObject["Published"] as bool?; }
            set { ManagementObject["Published"] = value; }
        }

		//Available, Property for retrieving/setting the 'Queued' property value
		public bool? Queued {
            get { return ManagementObject["Queued"] as bool?; }
            set { ManagementObject["Queued"] = value; }
        }

		//Available, Property for retrieving/setting the 'RawOnly' property value
		public bool? RawOnly {
            get { return ManagementObject["RawOnly"] as bool?; }
            set { ManagementObject["RawOnly"] = value; }
        }

		//Available, Property for retrieving/setting the 'SeparatorFile' property value
		public string SeparatorFile {
            get { return ManagementObject["SeparatorFile"] as string; }
            set { ManagementObject["SeparatorFile"] = value; }
        }

		//Available, Property for retrieving/setting the 'ServerName' property value
		public string ServerName {
            get { return ManagementObject["ServerName"] as string; }
            set { ManagementObject["ServerName"] = value; }
        }

		//Available, Property for retrieving/setting the 'Shared' property value
		public bool? Shared {
            get { return ManagementObject["Shared"] as bool?; }
            set { ManagementObject["Shared"] = value; }
        }

		//Available, Property for retrieving/setting the 'ShareName' property value
		public string ShareName {
            get { return ManagementObject["ShareName"] as string; }
            set { ManagementObject["ShareName"] = value; }
        }

		//Available, Property for retrieving/setting the 'SpoolEnabled' property value
		public bool? SpoolEnabled {
            get { return ManagementObject["SpoolEnabled"] as bool?; }
            set { ManagementObject["SpoolEnabled"] = value; }
        }

		//Available, Property for retrieving/setting the 'StartTime' property value
		public DateTime? StartTime {
            get { return (ManagementObject["StartTime"] != null) ? ManagementDateTimeConverter.ToDateTime(ManagementObject["StartTime"] as string) : (DateTime?)null; }
            set { ManagementObject["StartTime"] = value; }
        }

		//Available, Property for retrieving/setting the 'Status' property value
		public string Status {
            get { return ManagementObject["Status"] as string; }
            set { ManagementObject["Status"] = value; }
        }

		//Available, Property for retrieving/setting the 'StatusInfo' property value
		public uint? StatusInfo {
            get { return ManagementObject["StatusInfo"] as ushort?; }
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

		//Available, Property for retrieving/setting the 'UntilTime' property value
		public DateTime? UntilTime {
            get { return (ManagementObject["UntilTime"] != null) ? ManagementDateTimeConverter.ToDateTime(ManagementObject["UntilTime"] as string) : (DateTime?)null; }
            set { ManagementObject["UntilTime"] = value; }
        }

		//Available, Property for retrieving/setting the 'VerticalResolution' property value
		public uint? VerticalResolution {
            get { return ManagementObject["VerticalResolution"] as uint?; }
            set { ManagementObject["VerticalResolution"] = value; }
        }

		//Available, Property for retrieving/setting the 'WorkOffline' property value
		public bool? WorkOffline {
            get { return ManagementObject["WorkOffline"] as bool?; }
            set { ManagementObject["WorkOffline"] = value; }
        }


		//Constuctors with object passed in
		public Win32_Printer(ManagementObject obj){
		    ManagementObject = obj;
		}
		
		// Constructors with machine and filter
		// Machine = "." is default the localmachine
		public static IList<Win32_Printer> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
		    var list = new List<Win32_Printer>();
		    
		    var scope = new ManagementScope("\\\\" + computerName + "\\root\\cimv2");
		    scope.Connect();
		    
		    string queryString = "select * from Win32_Printer";
		    if(!String.IsNullOrEmpty(filter)) { queryString += " where " + filter; }
            var query = new ObjectQuery(queryString);
            
            using (var searcher = new ManagementObjectSearcher(scope, query)) {
                searcher.Options.Timeout = new TimeSpan(0,connectTimeout,0);
                using (var results = searcher.Get()) {
                    foreach (ManagementObject result in results) {
                        list.Add(new Win32_Printer(result));
                    }
                }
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

		//Method for Pause
		public uint? Pause() {
		    var inParams = ManagementObject.GetMethodParameters("Pause");


		    var outParams = ManagementObject.InvokeMethod("Pause", inParams, null);

		    return outParams["ReturnValue"] as uint?;
		}

		//Method for Resume
		public uint? Resume() {
		    var inParams = ManagementObject.GetMethodParameters("Resume");


		    var outParams = ManagementObject.InvokeMethod("Resume", inParams, null);

		    return outParams["ReturnValue"] as uint?;
		}

		//Method for CancelAllJobs
		public uint? CancelAllJobs() {
		    var inParams = ManagementObject.GetMethodParameters("CancelAllJobs");


		    var outParams = ManagementObject.InvokeMethod("CancelAllJobs", inParams, null);

		    return outParams["ReturnValue"] as uint?;
		}

		//Method for AddPrinterConnection
		public static uint? AddPrinterConnection(string Name, string computerName = ".") {
		    //Create management class object
		    var classObject = new ManagementClass("\\\\" + computerName + "\\:Win32_Printer");
		    var inParams = classObject.GetMethodParameters("AddPrinterConnection");
            inParams["Name"] = Name;

		    var outParams = classObject.InvokeMethod("AddPrinterConnection", inParams, null);

		    return outParams["ReturnValue"] as uint?;
		}

		//Method for RenamePrinter
		public uint? RenamePrinter(string NewPrinterName) {
		    var inParams = ManagementObject.GetMethodParameters("RenamePrinter");
            inParams["NewPrinterName"] = NewPrinterName;

		    var outParams = ManagementObject.InvokeMethod("RenamePrinter", inParams, null);

		    return outParams["ReturnValue"] as uint?;
		}

		//Method for PrintTestPage
		public uint? PrintTestPage() {
		    var inParams = ManagementObject.GetMethodParameters("PrintTestPage");


		    var outParams = ManagementObject.InvokeMethod("PrintTestPage", inParams, null);

		    return outParams["ReturnValue"] as uint?;
		}

		//Method for SetDefaultPrinter
		public uint? SetDefaultPrinter() {
		    var inParams = ManagementObject.GetMethodParameters("SetDefaultPrinter");


		    var outParams = ManagementObject.InvokeMethod("SetDefaultPrinter", inParams, null);

		    return outParams["ReturnValue"] as uint?;
		}

		//Method for GetSecurityDescriptor
		public Win32_Printer_GetSecurityDescriptorReturnValue GetSecurityDescriptor() {
		    var inParams = ManagementObject.GetMethodParameters("GetSecurityDescriptor");

		    
		    var outParams = ManagementObject.InvokeMethod("GetSecurityDescriptor", inParams, null);

		    return new Win32_Printer_GetSecurityDescriptorReturnValue(outParams);
		}

		//Method for SetSecurityDescriptor
		public uint? SetSecurityDescriptor(Win32_SecurityDescriptor Descriptor) {
		    var inParams = ManagementObject.GetMethodParameters("SetSecurityDescriptor");
            inParams["Descriptor"] = Descriptor;

		    var outParams = ManagementObject.InvokeMethod("SetSecurityDescriptor", inParams, null);

		    return outParams["ReturnValue"] as uint?;
		}



		public class Win32_Printer_GetSecurityDescriptorReturnValue {
		    public ManagementBaseObject ManagementBaseObject { get; set; }
		    
		    
		    public Win32_SecurityDescriptor Descriptor {
                get { return ManagementBaseObject["Descriptor"] as Win32_SecurityDescriptor; }
                set { ManagementBaseObject["Descriptor"] = value; }
            }
		    
		    public uint? ReturnValue {
                get { return ManagementBaseObject["ReturnValue"] as uint?; }
                set { ManagementBaseObject["ReturnValue"] = value; }
            }

		    
		    public Win32_Printer_GetSecurityDescriptorReturnValue(ManagementBaseObject obj) {
		        ManagementBaseObject = obj;
		    }
		}
	}
}
