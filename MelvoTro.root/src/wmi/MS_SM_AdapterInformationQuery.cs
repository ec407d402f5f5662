using System;
using System.Collections.Generic;
using System.Management;
namespace MelvoTro.root.wmi {

    //Event description:
    //    This is an optional WMI class which is provided by MS HBA API providers. Using this class rather
    //    than probMethod("GetAdapterInformation") can be more efficient because probMethod data is not retrieved
    //    until an instance is queried. Therefore, this class can be used in situations where efficiency may be an issue
    //    and only a subset of HBA attributes are needed.

    //valueof: EnumerateQUIDValueList(MS_SM_GetAdapterInformationMethodClass, AdapterInformation)



    public class MS_SM_AdapterInformationQuery { 
        public System.Management.ManagementObject ManagementObject { get; set; }

    	//Event property: Active
        //Type: System.Boolean
        //Description: A flag indicating whether the WMI object is currently active. Is set using a QueryActivation query.

		public System.Nullable<bool> Active { 
		    get {
               return ManagementObject["Active"] as bool?;
            }
            set {
               ManagementObject["Active"] = value;
            }
        }

    	//Event property: DriverName
        //Type: System.String
        //Description: Name of the HBA's driver.

		public string DriverName { 
		    get {
               return ManagementObject["DriverName"] as string;
            }
            set {
               ManagementObject["DriverName"] = value;
            }
        }

    	//Event property: DriverVersion
        //Type: System.String
        //Description: Version of the HBA's driver.

		public string DriverVersion { 
		    get {
               return ManagementObject["DriverVersion"] as string;
            }
            set {
               ManagementObject["DriverVersion"] = value;
            }
        }

    	//Event property: FirmwareVersion
        //Type: System.String
        //Description: Version of the HBA's firmware.

		public string FirmwareVersion { 
		    get {
               return ManagementObject["FirmwareVersion"] as string;
            }
            set {
               ManagementObject["FirmwareVersion"] = value;
            }
        }

    	//Event property: HardwareVersion
        //Type: System.String
        //Description: Version of the HBA's hardware, per the HBA vendor.
        //valuedescriptions: ['Vendor-Specific Hardware Version']

		public string HardwareVersion { 
		    get {
               return ManagementObject["HardwareVersion"] as string;
            }
            set {
               ManagementObject["HardwareVersion"] = value;
            }
        }

    	//Event property: HBAStatus
        //Type: System.UInt32
        //Description: Appropriately extensible HBA Status value.
        //valuedescriptions: ['OK', 'ERROR', 'DIAG_FAILED', 'FW_DNLD_FAILED', 'DIAG_MODE', 'LOCKED', 'NOT_TRAFFIC_DIAG', 'OFFLINE', 'DEGRADED', 'WARNING', 'NOT_PRESENT', 'UNKNOWN', 'UNSUPPORTED']

		public System.Nullable<uint> HBAStatus { 
		    get {
               return ManagementObject["HBAStatus"] as uint?;
            }
            set {
               ManagementObject["HBAStatus"] = value;
            }
        }

    	//Event property: HBASymbolicName
        //Type: System.String
        //Description: String representation (usually vendor defined) of the HBA.

		public string HBASymbolicName { 
		    get {
               return ManagementObject["HBASymbolicName"] as string;
            }
            set {
               ManagementObject["HBASymbolicName"] = value;
            }
        }

    	//Event property: InstanceName
        //Type: System.String
        //Description: HBA Instance Name as provided by the HBA vendor.

		public string InstanceName { 
		    get {
               return ManagementObject["InstanceName"] as string;
            }
            set {
               ManagementObject["InstanceName"] = value;
            }
        }

    	//Event property: Manufacturer
        //Type: System.String
        //Description: HBA Manufacturer as provided by the HBA vendor.

		public string Manufacturer { 
		    get {
               return ManagementObject["Manufacturer"] as string;
            }
            set {
               ManagementObject["Manufacturer"] = value;
            }
        }

    	//Event property: MfgDomain
        //Type: System.String
        //Description: Description of Manufacturer's domain for purposes of uniqueness (usually a URL).

		public string MfgDomain { 
		    get {
               return ManagementObject["MfgDomain"] as string;
            }
            set {
               ManagementObject["MfgDomain"] = value;
            }
        }

    	//Event property: Model
        //Type: System.String
        //Description: HBA Model as provided by the HBA vendor.

		public string Model { 
		    get {
               return ManagementObject["Model"] as string;
            }
            set {
               ManagementObject["Model"] = value;
            }
        }

    	//Event property: ModelDescription
        //Type: System.String
        //Description: Description of the model, as provided by the HBA vendor.

		public string ModelDescription { 
		    get {
               return ManagementObject["ModelDescription"] as string;
            }
            set {
               ManagementObject["ModelDescription"] = value;
            }
        }

    	//Event property: NumberOfPorts
        //Type: System.UInt32
        //Description: Number of ports on this HBA.

		public System.Nullable<uint> NumberOfPorts { 
		    get {
               return ManagementObject["NumberOfPorts"] as uint?;
            }
            set {
               ManagementObject["NumberOfPorts"] = value;
            }
        }

    	//Event property: OptionROMVersion
        //Type: System.String
        //Description: Version of the option (FLASH) ROM.

		public string OptionROMVersion { 
		    get {
               return ManagementObject["OptionROMVersion"] as string;
            }
            set {
               ManagementObject["OptionROMVersion"] = value;
            }
        }

    	//Event property: RedundantFirmwareVersion
        //Type: System.String
        //Description: Vendor-defined firmware version of "redundant" firmware.
        //valuedescriptions: ['Vendor-defined firmware version of "redundant" firmware. If no such firmware exists, this value should be set to NULL']

		public string RedundantFirmwareVersion { 
		    get {
               return ManagementObject["RedundantFirmwareVersion"] as string;
            }
            set {
               ManagementObject["RedundantFirmwareVersion"] = value;
            }
        }

    	//Event property: RedundantOptionROMVersion
        //Type: System.String
        //Description: Vendor-defined version of the option (FLASH) ROM of "redundant" firmware.
        //valuedescriptions: ['Vendor-defined version of the option (FLASH) ROM of "redundant" firmware. If no such ROM exists, this value should be set to NULL']

		public string RedundantOptionROMVersion { 
		    get {
               return ManagementObject["RedundantOptionROMVersion"] as string;
            }
            set {
               ManagementObject["RedundantOptionROMVersion"] = value;
            }
        }

    	//Event property: SerialNumber
        //Type: System.String
        //Description: Hardware Serial Number of the HBA.

		public string SerialNumber { 
		    get {
               return ManagementObject["SerialNumber"] as string;
            }
            set {
               ManagementObject["SerialNumber"] = value;
            }
        }

    	//Event property: UniqueAdapterId
        //Type: System.UInt64
        //Description: Unique ID of this HBA.

		public System.Nullable<ulong> UniqueAdapterId { 
		    get {
               return ManagementObject["UniqueAdapterId"] as ulong?;
            }
            set {
               ManagementObject["UniqueAdapterId"] = value;
            }
        }

    	//Event property: VendorSpecificID
        //Type: System.UInt32
        //Description: Adapter's PCI Subsystem ID (specific to the vendor of this HBA).
        //valuedescriptions: ['Adapter\'s PCI Subsystem ID (specific to the vendor of this HBA)']

		public System.Nullable<uint> VendorSpecificID { 
		    get {
               return ManagementObject["VendorSpecificID"] as uint?;
            }
            set {
               ManagementObject["VendorSpecificID"] = value;
            }
        }

        public MS_SM_AdapterInformationQuery(System.Management.ManagementObject obj)
        	{
            ManagementObject = obj;
        	}

        public static IList<MS_SM_AdapterInformationQuery> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
          {
            var result = new List<MS_SM_AdapterInformationQuery>();
            var scope = new ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();
            string filterString = "";
            if (!string.IsNullOrEmpty(filter)){
               filterString = " where " + filter;
            }
            var query = new ObjectQuery("select * from " + "MS_SM_AdapterInformationQuery" + filterString);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject obj in results)
                    {
                        result.Add(new MS_SM_AdapterInformationQuery(obj));
                    }
                }
            }
            return result;
          }

    }

}
