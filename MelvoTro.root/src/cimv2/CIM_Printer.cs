namespace MelvoTro.root.cimv2
{
    using System;
    using System.ComponentModel;
    using System.Management;
    using System.Collections.Generic;

    /// <summary>
    /// <para>Destination to which a job is sent.</para>
    /// <para>C# version of the Win32 class </para>
    /// <para>Documentation: https://docs.microsoft.com/en-us/previous-versions/windows/desktop/cimwin32a/cim-printer</para>
    /// </summary>
    public class CIM_Printer
    {
        ///<summary>Build a CIM_Printer object from an existing <see cref="System.Management.ManagementObject">Management Object</see></summary>
        ///<param name = "obj">Management object to build the CIM_Printer from</param>
        public CIM_Printer(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>Gets or sets an underlying WMI management object.</summary>
        public System.Management.ManagementObject ManagementObject
        {
            get;
            set;
        }

        /// <summary>
        /// <para>Availability and status of the device.</para>
        /// <para>Datatype: uint16</para>
        /// <para>Access type: Read-only</para>
        /// <para>Example: 3</para>
        /// <para>Valid values: </para>
        /// <para>1 = Other</para>
        /// <para>2 = Unknown</para>
        /// <para>3 = Running/Full Power</para>
        /// <para>4 = Warning</para>
        /// <para>5 = In Test</para>
        /// <para>6 = Not Applicable</para>
        /// <para>7 = Power Off</para>
        /// <para>8 = Off Line</para>
        /// <para>9 = Off Duty</para>
        /// <para>10 = Degraded</para>
        /// <para>11 = Not Installed</para>
        /// <para>12 = Install Error</para>
        /// <para>13 = Power Save - Unknown</para>
        /// <para>14 = Power Save - Low Power Mode</para>
        /// <para>15 = Power Save - Standby</para>
        /// <para>16 = Power Cycle</para>
        /// <para>17 = Power Save - Warning</para>
        /// </summary>
        public System.Nullable<uint> Availability
        {
            get => (System.Nullable<uint>)(ManagementObject["Availability"] as System.Nullable<ushort>);
            set => ManagementObject["Availability"] = value;
        }

        /// <summary>
        /// <para> Array of the job sheets available for the logical device. Each array element is an alphanumeric string that either identifies the job sheet or specifies the action that the printer performs for the job sheet. Job sheets enable administrators to print a separator page before or after each print job. If the logical device does not provide job sheets, this array is NULL.</para>
        /// <para>Datatype: string array </para>
        /// <para>Access type: Read-write</para>
        /// <para>Example:</para>
        /// <para>"standard"</para>
        /// <para>"none"</para>
        /// </summary>
        public string[] AvailableJobSheets
        {
            get => ManagementObject["AvailableJobSheets"] as string[];
            set => ManagementObject["AvailableJobSheets"] = value;
        }

        /// <summary>
        /// <para> Capabilities of the printer device. For example, the device might support color printing, double-sided printing, and transparency printing.</para>
        /// <para> Some capabilities may also be indicated in the PrinterPaperNames property and in the ColorSupported property of the CIM_Printer class. This list of Values is not a complete list of all possible printer capabilities. New capabilities can be added without changing the description of this field.</para>
        /// <para>Datatype: uint16 array</para>
        /// <para>Access type: Read-only</para>
        /// <para>Valid values: </para>
        /// <para>0 = Unknown</para>
        /// <para>1 = Other</para>
        /// <para>2 = Color Printing</para>
        /// <para>3 = Duplex Printing</para>
        /// <para>4 = Copies</para>
        /// <para>5 = Collation</para>
        /// <para>6 = Stapling</para>
        /// <para>7 = Transparency</para>
        /// </summary>
        public System.Nullable<uint>[] Capabilities
        {
            get => CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["Capabilities"]);
            set => ManagementObject["Capabilities"] = value;
        }

        /// <summary>
        /// <para>Capabilities in More Detail array. Elements in both arrays are correlated—that is, the first elements of the arrays contain information about the same capability, the second element of the arrays provides data on another capability, and so on. In addition, if a value is defined for Capabilities[x], then there is a defined value at CapabilityDescriptions[x].</para>
        /// <para>Datatype: string array </para>
        /// <para>Access type: Read-write</para>
        /// <para>Example:</para>
        /// <para>"Color printing, Front and back,"</para>
        /// </summary>
        public string[] CapabilityDescriptions
        {
            get => ManagementObject["CapabilityDescriptions"] as string[];
            set => ManagementObject["CapabilityDescriptions"] = value;
        }

        /// <summary>
        /// <para> Short description of the object—a one-line string.</para>
        /// <para>Datatype: Char16</para>
        /// <para>Maximum value: 64</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public string Caption
        {
            get => ManagementObject["Caption"] as string;
            set => ManagementObject["Caption"] = value;
        }

        /// <summary>
        /// <para>Array of supported character sets describing a printer. These values correlate to printer strings in the Multipurpose Internet Mail Extensions (MIQ specification: Character Sets.</para>
        /// <para>Datatype: string array </para>
        /// <para>Access type: Read-write</para>
        /// <para>Example:</para>
        /// <para> "ISO8859-1", "ISO7101"</para>
        /// </summary>
        public string[] CharSetsSupported
        {
            get => ManagementObject["CharSetsSupported"] as string[];
            set => ManagementObject["CharSetsSupported"] = value;
        }

        /// <summary>
        /// <para>Windows Configuration Manager error code.</para>
        /// <para>Access type: Read-write</para>
        /// <para>Valid values:</para>
        /// <para>0 = This device is working properly.</para>
        /// <para>1 = This device is not configured correctly.</para>
        /// <para>2 = Windows cannot load the driver for this device.</para>
        /// <para>3 = The driver for this device might be corrupted, or the system may be low on memory or other resources.</para>
        /// <para>4 = This device is not working properly. One of its drivers or the registry might be corrupted.</para>
        /// <para>5 = The driver for this device needs a resource that Windows cannot management.</para>
        /// <para>6 = The boot configuration for this device conflicts with other devices.</para>
        /// <para>7 = Cannot filter.</para>
        /// <para>8 = The driver loader for the device is missing.</para>
        /// <para>9 = This device is not working properly because the controlling firmware is reporting the resources for the device incorrectly.</para>
        /// <para>10 = This device cannot start.</para>
        /// <para>11 = This device failed.</para>
        /// <para>12 = This device cannot find enough free resources that it can use.</para>
        /// <para>13 = Windows cannot verify this device's resources.</para>
        /// <para>14 = This device cannot work properly until you restart your computer.</para>
        /// <para>15 = This device is not working properly because there is probably a re-enumeration problem.</para>
        /// <para>16 = Windows cannot identify all of the resources that this device uses.</para>
        /// <para>17 = This device is asking for an unknown resource type.</para>
        /// <para>18 = Reinstall the drivers for this device.</para>
        /// <para>19 = Failure using the VxD loader.</para>
        /// <para>20 = Your registry might be corrupted.</para>
        /// <para>21 = System failure: Try changing the driver for this device. If that doesn't work, see your hardware documentation. Windows is removing this device.</para>
        /// <para>22 = This device is disabled.</para>
        /// <para>23 = System failure: Try changing the driver for this device. If that doesn't work, see your hardware documentation.</para>
        /// <para>24 = This device is not present, is not working properly, or does not have all its drivers installed.</para>
        /// <para>25 = Windows is still setting up this device.</para>
        /// <para>26 = Windows is still setting up this device.</para>
        /// <para>27 = This device does not have valid log configuration.</para>
        /// <para>28 = The drivers for this device are not installed.</para>
        /// <para>29 = This device is disabled because the firmware of the device did not give it the required resources.</para>
        /// <para>30 = This device is using an Interrupt Request (IRQ) resource that another device is using.</para>
        /// <para>31 = This device is not working properly because Windows cannot load the drivers required for this device.</para>
        /// </summary>
        public System.Nullable<uint> ConfigManagerErrorCode
        {
            get => ManagementObject["ConfigManagerErrorCode"] as System.Nullable<uint>;
            set => ManagementObject["ConfigManagerErrorCode"] = value;
        }

        /// <summary>
        /// <para> If True, a device driver stores the current configuration in the user-specified registry location, namely, the value of the Driver property of the Win32_PnPEntity class.</para>
        /// <para>Datatype: bool</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public System.Nullable<bool> ConfigManagerUserConfig
        {
            get => ManagementObject["ConfigManagerUserConfig"] as System.Nullable<bool>;
            set => ManagementObject["ConfigManagerUserConfig"] = value;
        }

        /// <summary>
        /// <para> Name of the class or the subclass used in the creation of an instance. When used with the other key properties of this class, this property allows all instances of this class and its subclasses to be uniquely identified.</para>
        /// <para>Datatype: Char16</para>
        /// <para>Maximum value: 256</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public string CreationClassName
        {
            get => ManagementObject["CreationClassName"] as string;
            set => ManagementObject["CreationClassName"] = value;
        }

        /// <summary>
        /// <para> Capabilities that a printer currently uses. For example, the printer might print double-sided (Capabilities value = 3), using color (Capabilities value = 2), and so on.</para>
        /// <para> Some attributes may also be indicated through the PrinterPaperNames property of the CIM_Printer class and the ColorSupported property of the Win32_Printer class. Changes to values of this property can also change the values of properties in the Win32_PrinterSetting class.</para>
        /// <para> Both the Capabilities and CurrentCapabilities properties represent sorted lists. If CurrentCapabilities contains a value of 0 (Unknown), the array must contain that value alone. If CurrentCapabilities contains a value of 1 (Other), the array may contain other values in order and the description of those values is listed in the order of the CurrentCapabilities array, that is, the first element of the CapabilityDescriptions array describes the value in the first element of the CurrentCapabilities array. The order of values is otherwise ascending with non-supported values being indicated as zero. Undefined values should be left out of the array.</para>
        /// <para>Datatype: uint16 array</para>
        /// <para>Access type: Read-write</para>
        /// <para>Valid values: </para>
        /// <para>0 = Unknown</para>
        /// <para>1 = Other</para>
        /// <para>2 = Color Printing</para>
        /// <para>3 = Duplex Printing</para>
        /// <para>4 = Copies</para>
        /// <para>5 = Collation</para>
        /// <para>6 = Stapling</para>
        /// <para>7 = Transparency</para>
        /// </summary>
        public System.Nullable<uint>[] CurrentCapabilities
        {
            get => CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["CurrentCapabilities"]);
            set => ManagementObject["CurrentCapabilities"] = value;
        }

        /// <summary>
        /// <para>CharSetsSupported value that the logical device currently uses.</para>
        /// <para>Datatype: string</para>
        /// <para>Access type: Read-write</para>
        /// <para>Example:</para>
        /// <para>"ISO8859-1"</para>
        /// </summary>
        public string CurrentCharSet
        {
            get => ManagementObject["CurrentCharSet"] as string;
            set => ManagementObject["CurrentCharSet"] = value;
        }

        /// <summary>
        /// <para>List (or that portion of a list) for the character set that the device, or the service on the device, has readied to process.</para>
        /// <para>Datatype: uint16</para>
        /// <para>Access type: Read-write</para>
        /// <para>Example:</para>
        /// <para>3</para>
        /// </summary>
        public System.Nullable<uint> CurrentLanguage
        {
            get => (System.Nullable<uint>)(ManagementObject["CurrentLanguage"] as System.Nullable<ushort>);
            set => ManagementObject["CurrentLanguage"] = value;
        }

        /// <summary>
        /// <para>MIME type that the software-configurable printer is currently supporting.</para>
        /// <para>Datatype: string</para>
        /// <para>Access type: Read-write</para>
        /// <para>Example:</para>
        /// <para>"text"</para>
        /// </summary>
        public string CurrentMimeType
        {
            get => ManagementObject["CurrentMimeType"] as string;
            set => ManagementObject["CurrentMimeType"] = value;
        }

        /// <summary>
        /// <para>NaturalLanguagesSupported property of the logical device, or that portion of that property, that defines the natural languages that the logical device, or the service on the logical device, has readied to process.</para>
        /// <para>Datatype: string</para>
        /// <para>Access type: Read-write</para>
        /// <para>Example:</para>
        /// <para>"en"</para>
        /// </summary>
        public string CurrentNaturalLanguage
        {
            get => ManagementObject["CurrentNaturalLanguage"] as string;
            set => ManagementObject["CurrentNaturalLanguage"] = value;
        }

        /// <summary>
        /// <para>PaperTypesAvailable property of the logical device, or that portion of that property, that defines the type of paper that is ready to be processed for the printing job.</para>
        /// <para>Datatype: string</para>
        /// <para>Access type: Read-write</para>
        /// <para>Example:</para>
        /// <para>"plain"</para>
        /// </summary>
        public string CurrentPaperType
        {
            get => ManagementObject["CurrentPaperType"] as string;
            set => ManagementObject["CurrentPaperType"] = value;
        }

        /// <summary>
        /// <para>Array of default capabilities that this logical device uses when printing. If a value is specified for this property, it must be one of the set defined in the Values section.</para>
        /// <para> Some capabilities may also be indicated in the PrinterPaperNames, ColorSupported, and CurrentCapabilities properties of the Win32_Printer class.</para>
        /// <para>Datatype: uint16 array </para>
        /// <para>Access type: Read-write</para>
        /// <para>Valid values: </para>
        /// <para>0 = Unknown</para>
        /// <para>1 = Other</para>
        /// <para>2 = Color Printing</para>
        /// <para>3 = Duplex Printing</para>
        /// <para>4 = Copies</para>
        /// <para>5 = Collation</para>
        /// <para>6 = Stapling</para>
        /// <para>7 = Transparency</para>
        /// </summary>
        public System.Nullable<uint>[] DefaultCapabilities
        {
            get => CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["DefaultCapabilities"]);
            set => ManagementObject["DefaultCapabilities"] = value;
        }

        /// <summary>
        /// <para>Default number of copies that the printer produces for each print job.</para>
        /// <para>Datatype: uint16</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public System.Nullable<uint> DefaultCopies
        {
            get => ManagementObject["DefaultCopies"] as System.Nullable<uint>;
            set => ManagementObject["DefaultCopies"] = value;
        }

        /// <summary>
        /// <para>If a value is specified for this property, this value must be one of the set defined in the Values description. This property indicates the default language that the logical device, or the service on the logical device, uses.</para>
        /// <para>Datatype: uint16</para>
        /// <para>Access type: Read-write</para>
        /// <para>Example:</para>
        /// <para>3</para>
        /// </summary>
        public System.Nullable<uint> DefaultLanguage
        {
            get => (System.Nullable<uint>)(ManagementObject["DefaultLanguage"] as System.Nullable<ushort>);
            set => ManagementObject["DefaultLanguage"] = value;
        }

        /// <summary>
        /// <para> If a value is specified for this property, it must be one of the set defined in the Values description. This property indicates the default MIME type for the device (or the service on the device) for a printer that is software configurable. MIME types are document formats that the printer can print.</para>
        /// <para>Datatype: string</para>
        /// <para>Access type: Read-write</para>
        /// <para>Example:</para>
        /// <para>"image/jpeg"</para>
        /// </summary>
        public string DefaultMimeType
        {
            get => ManagementObject["DefaultMimeType"] as string;
            set => ManagementObject["DefaultMimeType"] = value;
        }

        /// <summary>
        /// <para>Default number of images that the printer prints on each side of a sheet of paper. Some valid values are 1 (one image per side), 2 (two images per side), 4 (four images per side), and 6 (six images per side). If this property is not supported, this property value is set to NULL.</para>
        /// <para>Datatype: uint16</para>
        /// <para>Access type: Read-write</para>
        /// <para>Example:</para>
        /// <para>2</para>
        /// </summary>
        public System.Nullable<uint> DefaultNumberUp
        {
            get => ManagementObject["DefaultNumberUp"] as System.Nullable<uint>;
            set => ManagementObject["DefaultNumberUp"] = value;
        }

        /// <summary>
        /// <para>If a value is specified for this property, it must be one of the set defined in the Values description. This property indicates the default paper type that this logical device, or the service on this logical device, uses.</para>
        /// <para>Datatype: string</para>
        /// <para>Access type: Read-write</para>
        /// <para>Example:</para>
        /// <para>"plain"</para>
        /// </summary>
        public string DefaultPaperType
        {
            get => ManagementObject["DefaultPaperType"] as string;
            set => ManagementObject["DefaultPaperType"] = value;
        }

        /// <summary>
        /// <para>Description of the object.</para>
        /// <para>Datatype: Char16</para>
        /// <para>Maximum value: 64</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public string Description
        {
            get => ManagementObject["Description"] as string;
            set => ManagementObject["Description"] = value;
        }

        /// <summary>
        /// <para>State of the device that is preventing it from printing.</para>
        /// <para>Datatype: uint16</para>
        /// <para>Access type: Read-only</para>
        /// <para>Valid values: </para>
        /// <para>0 = Unknown</para>
        /// <para>1 = Other</para>
        /// <para>2 = No Error</para>
        /// <para>3 = Low Paper</para>
        /// <para>4 = No Paper</para>
        /// <para>5 = Low Toner</para>
        /// <para>6 = No Toner</para>
        /// <para>7 = Door Open</para>
        /// <para>8 = Jammed</para>
        /// <para>9 = Service Requested</para>
        /// <para>10 = Output Bin Full</para>
        /// <para>11 = Paper Problem</para>
        /// <para>12 = Cannot Print Page</para>
        /// <para>13 = User Intervention Required</para>
        /// <para>14 = Out of Memory</para>
        /// <para>15 = Server Unknown</para>
        /// </summary>
        public System.Nullable<uint> DetectedErrorState
        {
            get => (System.Nullable<uint>)(ManagementObject["DetectedErrorState"] as System.Nullable<ushort>);
            set => ManagementObject["DetectedErrorState"] = value;
        }

        /// <summary>
        /// <para>Unique identifier of a device.</para>
        /// <para>Datatype: Char16</para>
        /// <para>Maximum value: 64</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public string DeviceID
        {
            get => ManagementObject["DeviceID"] as string;
            set => ManagementObject["DeviceID"] = value;
        }

        /// <summary>
        /// <para> Cleared if user has acknowledged the error. The property is valid only if the LastErrorCode property of the Win32_SystemDevice class is read-write.</para>
        /// <para>Datatype: bool</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public System.Nullable<bool> ErrorCleared
        {
            get => ManagementObject["ErrorCleared"] as System.Nullable<bool>;
            set => ManagementObject["ErrorCleared"] = value;
        }

        /// <summary>
        /// <para> Free-form string describing the user-interface acknowledgment of the last error that occurred. The property is valid only if the LastErrorCode property of the Win32_SystemDevice class is read-write.</para>
        /// <para>Datatype: Char16</para>
        /// <para>Maximum value: 2048</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public string ErrorDescription
        {
            get => ManagementObject["ErrorDescription"] as string;
            set => ManagementObject["ErrorDescription"] = value;
        }

        /// <summary>
        /// <para>Array of free-form string data that provides more information about the data recorded in the DetectedErrorState property.</para>
        /// <para>Datatype: string array </para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public string[] ErrorInformation
        {
            get => ManagementObject["ErrorInformation"] as string[];
            set => ManagementObject["ErrorInformation"] = value;
        }

        /// <summary>
        /// <para>Number of lines that make up the horizontal resolution of the display, which is one of the basic numbers that describe the display capabilities.</para>
        /// <para>Datatype: uint32</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public System.Nullable<uint> HorizontalResolution
        {
            get => ManagementObject["HorizontalResolution"] as System.Nullable<uint>;
            set => ManagementObject["HorizontalResolution"] = value;
        }

        /// <summary>
        /// <para>Date that the object was installed. This property does not need a value to indicate that the object is installed.</para>
        /// <para>Datatype: datetime</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public System.Nullable<System.DateTime> InstallDate
        {
            get
            {
                if ((ManagementObject["InstallDate"] != null))
                {
                    return System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
                }
                else
                {
                    return null;
                }
            }
            set => ManagementObject["InstallDate"] = value;
        }

        /// <summary>
        /// <para>Count of print jobs since the last reset. This is a print spooler-maintained counter.</para>
        /// <para>Datatype: uint32</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public System.Nullable<uint> JobCountSinceLastReset
        {
            get => ManagementObject["JobCountSinceLastReset"] as System.Nullable<uint>;
            set => ManagementObject["JobCountSinceLastReset"] = value;
        }

        /// <summary>
        /// <para>List of the languages supported by the printer. This property provides printer language information. Many printers process Hypertext Markup Language (HTML), PostScript (PS), and Printer Job Language (PJL) files, but it is still difficult to determine which versions of these languages a printer supports. The Microsoft print client helps solve this problem by using an application programming interface (API) to query the print device for language information.</para>
        /// <para>Datatype: uint16 array </para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public System.Nullable<uint>[] LanguagesSupported
        {
            get => CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["LanguagesSupported"]);
            set => ManagementObject["LanguagesSupported"] = value;
        }

        /// <summary>
        /// <para>Error code reported by the device, as described in the Values section below.</para>
        /// <para>Datatype: uint32</para>
        /// <para>Access type: Read-write</para>
        /// <para>Valid values:</para>
        /// <para>1 = Error</para>
        /// <para>2 = Otherwise</para>
        /// <para>3 = Both this property and the ErrorDescription property are set, and the device is limited to read-only access</para>
        /// <para>4 = Both this property and the ErrorDescription property are set, and the device is configured as read-write.</para>
        /// </summary>
        public System.Nullable<uint> LastErrorCode
        {
            get => ManagementObject["LastErrorCode"] as System.Nullable<uint>;
            set => ManagementObject["LastErrorCode"] = value;
        }

        /// <summary>
        /// <para> Printer color information. This property supplements the PrintProcessor and DatatypEcontrol properties of the Win32_Printer class.</para>
        /// <para>Datatype: uint16</para>
        /// <para>Access type: Read-write</para>
        /// <para>Valid values:</para>
        /// <para>1 = Other</para>
        /// <para>2 = Unknown</para>
        /// <para>3 = Electrophotographic</para>
        /// <para>4 = Ink Jet</para>
        /// <para>5 = Ink Solid</para>
        /// <para>6 = Dye Sublimation</para>
        /// <para>7 = Thermal Transfer</para>
        /// <para>8 = Electrostatic</para>
        /// <para>9 = Photographic</para>
        /// <para>10 = Ionogr</para>
        /// <para>11 = Electroerosion</para>
        /// <para>12 = Thermal</para>
        /// </summary>
        public System.Nullable<uint> MarkingTechnology
        {
            get => (System.Nullable<uint>)(ManagementObject["MarkingTechnology"] as System.Nullable<ushort>);
            set => ManagementObject["MarkingTechnology"] = value;
        }

        /// <summary>
        /// <para>Maximum number of copies that one job can specify to print.</para>
        /// <para>Datatype: uint16</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public System.Nullable<uint> MaxCopies
        {
            get => ManagementObject["MaxCopies"] as System.Nullable<uint>;
            set => ManagementObject["MaxCopies"] = value;
        }

        /// <summary>
        /// <para>Number of images that can be printed on each side of a sheet of paper. Some possible values are 1 (1 image per side), 2 (2 images per side), 4 (4 images per side), and 6 (6 images per side). If the number of images that can be printed on each side of the printer is unknown, set this property value to NULL.</para>
        /// <para>Datatype: uint32</para>
        /// <para>Access type: Read-write</para>
        /// <para>Example:</para>
        /// <para>4</para>
        /// </summary>
        public System.Nullable<uint> MaxNumberUp
        {
            get => ManagementObject["MaxNumberUp"] as System.Nullable<uint>;
            set => ManagementObject["MaxNumberUp"] = value;
        }

        /// <summary>
        /// <para>Maximum size of print media supported, in bytes.</para>
        /// <para>Datatype: uint32</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public System.Nullable<uint> MaxSizeSupported
        {
            get => ManagementObject["MaxSizeSupported"] as System.Nullable<uint>;
            set => ManagementObject["MaxSizeSupported"] = value;
        }

        /// <summary>
        /// <para> MIME types supported by a logical device. An example of a MIME type that might be supported by any type of printer is "image/jpeg".</para>
        /// <para>Datatype: string array </para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public string[] MimeTypesSupported
        {
            get => ManagementObject["MimeTypesSupported"] as string[];
            set => ManagementObject["MimeTypesSupported"] = value;
        }

        /// <summary>
        /// <para>Label by which the object is known. When subclassed, the Name property can be overridden to be a Key property.</para>
        /// <para>Datatype: Char16</para>
        /// <para>Maximum value: 64</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public string Name
        {
            get => ManagementObject["Name"] as string;
            set => ManagementObject["Name"] = value;
        }

        /// <summary>
        /// <para> Natural languages that this printer supports. These values correlate to the HTTP specification: HTTP Header Field Definitions (see RFC 2068).</para>
        /// <para>Datatype: string array </para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public string[] NaturalLanguagesSupported
        {
            get => ManagementObject["NaturalLanguagesSupported"] as string[];
            set => ManagementObject["NaturalLanguagesSupported"] = value;
        }

        /// <summary>
        /// <para> Paper sizes that the printer supports.</para>
        /// <para>Datatype: uint16 array </para>
        /// <para>Access type: Read-write</para>
        /// <para>Valid values: </para>
        /// <para>0 = Unknown</para>
        /// <para>1 = Other</para>
        /// <para>2 = A</para>
        /// <para>3 = B</para>
        /// <para>4 = C</para>
        /// <para>5 = D</para>
        /// <para>6 = E</para>
        /// <para>7 = Letter</para>
        /// <para>8 = Legal</para>
        /// <para>9 = NA-10x15-Env</para>
        /// <para>10 = ISO-B4</para>
        /// <para>11 = JIS-B4</para>
        /// </summary>
        public System.Nullable<uint>[] PaperSizesSupported
        {
            get => CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PaperSizesSupported"]);
            set => ManagementObject["PaperSizesSupported"] = value;
        }

        /// <summary>
        /// <para> Distinct media types onto which the printer can print.</para>
        /// <para>Datatype: string array </para>
        /// <para>Access type: Read-write</para>
        /// <para>Example:</para>
        /// <para> "plain", "transparency"</para>
        /// </summary>
        public string[] PaperTypesAvailable
        {
            get => ManagementObject["PaperTypesAvailable"] as string[];
            set => ManagementObject["PaperTypesAvailable"] = value;
        }

        /// <summary>
        /// <para>Windows Plug and Play device identifier of the logical device.</para>
        /// <para>Datatype: Char16</para>
        /// <para>Maximum value: 200</para>
        /// <para>Access type: Read-only</para>
        /// <para>Example: *PNP0C62\3&amp;13C0B0C5&amp;0</para>
        /// </summary>
        public string PNPDeviceID
        {
            get => ManagementObject["PNPDeviceID"] as string;
            set => ManagementObject["PNPDeviceID"] = value;
        }

        /// <summary>
        /// <para>Array of the specific power-related capabilities of a logical device.</para>
        /// <para>Datatype: uint16 array </para>
        /// <para>Access type: Read-write</para>
        /// <para>Valid values: </para>
        /// <para>Array values: </para>
        /// <para>0 = Unknown</para>
        /// <para>1 = Reserved</para>
        /// <para>2 = Power Management supported and enabled (see section Note, below)</para>
        /// <para>3 = Power Management supported but disabled (see section Note, below)</para>
        /// <para>4 = Power Management features are currently enabled but the exact feature set is unknown or the information is unavailable.</para>
        /// </summary>
        public System.Nullable<uint>[] PowerManagementCapabilities
        {
            get => CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["PowerManagementCapabilities"]);
            set => ManagementObject["PowerManagementCapabilities"] = value;
        }

        /// <summary>
        /// <para>If True, the device can be power-managed (can be put into suspend mode, and so on). The property does not indicate that power management features are currently enabled—merely that the logical device is capable of power management.</para>
        /// <para>Datatype: bool</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public System.Nullable<bool> PowerManagementSupported
        {
            get => ManagementObject["PowerManagementSupported"] as System.Nullable<bool>;
            set => ManagementObject["PowerManagementSupported"] = value;
        }

        /// <summary>
        /// <para> Enumeration that indicates the current status of the printer.</para>
        /// <para>Datatype: uint16</para>
        /// <para>Access type: Read-write</para>
        /// <para>Valid values:</para>
        /// <para>1 = Other  </para>
        /// <para>2 = Unknown  </para>
        /// <para>3 = Idle  </para>
        /// <para>4 = Printing  </para>
        /// <para>5 = Warmup  </para>
        /// <para>6 = Stopped Printing  </para>
        /// <para>7 = Offline  </para>
        /// </summary>
        public System.Nullable<uint> PrinterStatus
        {
            get => (System.Nullable<uint>)(ManagementObject["PrinterStatus"] as System.Nullable<ushort>);
            set => ManagementObject["PrinterStatus"] = value;
        }

        /// <summary>
        /// <para> Current status of the object. Various operational and nonoperational statuses can be defined. Operational statuses are “OK”, “Degraded”, and “Pred Fail” (an element, such as a SMART-enabled hard disk drive, can function but predicts failure in the near future). Nonoperational statuses are “Error”, “Starting”, “Stopping”, and “Service”. The latter, “Service”, could apply during mirror-resilvering of a disk, reload of a user permissions list, or other administrative work. Not all such work is online, yet the managed element is neither “OK” nor in one of the other states.</para>
        /// <para>TIP Only a limited number of this property's values match those of the Availability property. The list of possible values to this property (OK, Error, Degraded, Unknown, Pred Fail, Starting, Stopping, Service, Stressed, Nonrecover, No Contact, Lost Comm) are more extensive than that of the Availability property (Other, Unknown, Running/Full Power, Warning, In Test, Not Applicable, Power Off, Off Line, Off Duty, Degraded, Not Installed, Install Error, Power Save - Unknown, Power Save - Low Power Mode, Power Save - Standby, Power Cycle, Power Save - Warning).</para>
        /// <para>Datatype: Char16</para>
        /// <para>Maximum value: 10</para>
        /// <para>Access type: Read-write</para>
        /// <para>Valid values: </para>
        /// <para>Example: OK</para>
        /// </summary>
        public string Status
        {
            get => ManagementObject["Status"] as string;
            set => ManagementObject["Status"] = value;
        }

        /// <summary>
        /// <para>State of the logical device. If this property does not apply to the logical device, the value 5 (Not Applicable) should be used.</para>
        /// <para>Datatype: uint16</para>
        /// <para>Access type: Read-only</para>
        /// <para>Valid values: </para>
        /// <para>1 = Other</para>
        /// <para>2 = Unknown</para>
        /// <para>3 = Enabled</para>
        /// <para>4 = Disabled</para>
        /// <para>5 = Not Applicable</para>
        /// </summary>
        public System.Nullable<uint> StatusInfo
        {
            get => (System.Nullable<uint>)(ManagementObject["StatusInfo"] as System.Nullable<ushort>);
            set => ManagementObject["StatusInfo"] = value;
        }

        /// <summary>
        /// <para>Creation class name of the scoping system.</para>
        /// <para>Datatype: Char16</para>
        /// <para>Maximum value: 256</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public string SystemCreationClassName
        {
            get => ManagementObject["SystemCreationClassName"] as string;
            set => ManagementObject["SystemCreationClassName"] = value;
        }

        /// <summary>
        /// <para>Scoping system's name.</para>
        /// <para>Datatype: Char16</para>
        /// <para>Maximum value: 256</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public string SystemName
        {
            get => ManagementObject["SystemName"] as string;
            set => ManagementObject["SystemName"] = value;
        }

        /// <summary>
        /// <para>Date and time of the last reset of the printer counters. Each read/write property that has a positive integer value will be reset to 0 whenever this property is set.</para>
        /// <para>Datatype: datetime</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public System.Nullable<System.DateTime> TimeOfLastReset
        {
            get
            {
                if ((ManagementObject["TimeOfLastReset"] != null))
                {
                    return System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["TimeOfLastReset"] as string);
                }
                else
                {
                    return null;
                }
            }
            set => ManagementObject["TimeOfLastReset"] = value;
        }

        /// <summary>
        /// <para>Number of lines that make up the vertical resolution of the display, which is one of the basic numbers that describe the display capabilities.</para>
        /// <para>Datatype: uint32</para>
        /// <para>Access type: Read-write</para>
        /// </summary>
        public System.Nullable<uint> VerticalResolution
        {
            get => ManagementObject["VerticalResolution"] as System.Nullable<uint>;
            set => ManagementObject["VerticalResolution"] = value;
        }

        /// <summary>
        /// <para>The method transitions the device into a certain power state.</para>
        /// <para>Applying applies when SetPowerState can be invoked. In the MOF file, the method is qualified as Privileges.</para>
        /// <para>Argument name: PowerState</para>
        /// <para>Datatype: uint32</para>
        /// <para>Access type: In</para>
        /// <para>Argument name: Time</para>
        /// <para>Datatype: datetime</para>
        /// <para>Access type: In</para>
        /// <para>Return value</para>
        /// <para>Datatype: uint32</para>
        /// </summary>
        public System.Nullable<uint> SetPowerState(System.Nullable<uint> PowerState, string Time)
        {
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("SetPowerState");
            methodParams["PowerState"] = PowerState;
            methodParams["Time"] = Time;
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("SetPowerState", methodParams, null);
            return outParams["ReturnValue"] as System.Nullable<uint>;
        }

        /// <summary>
        /// <para>The method requests a reset of the logical device.</para>
        /// <para> This method deletes all print jobs on the printer, as well as resetting printer usage counters. Printer configuration settings, such as Security and hWnd, are preserved.</para>
        /// <para>Applying applies when Reset can be invoked. In the MOF file, the method is qualified as Privileges.</para>
        /// <para>Return value</para>
        /// <para>Datatype: uint32</para>
        /// <para>Valid values:</para>
        /// <para>0 = Device was reset successfully</para>
        /// <para>1 = Unsupported by this device</para>
        /// <para>2 = Unknown error</para>
        /// <para>3 = Unable to reset the device</para>
        /// <para>4 = Reset in progress</para>
        /// </summary>
        public System.Nullable<uint> Reset()
        {
            System.Management.ManagementBaseObject methodParams = ManagementObject.GetMethodParameters("Reset");
            System.Management.ManagementBaseObject outParams = ManagementObject.InvokeMethod("Reset", methodParams, null);
            return outParams["ReturnValue"] as System.Nullable<uint>;
        }

        /// <summary>
        /// <para>Retrieves a collection of CIM_Printer instances.</para>
        /// </summary>
        /// <param name="computerName">Computer name to perform this action on. Default = ".".</param>
        /// <param name="filter">Filter the objects being retrieved.</param>
        /// <param name="connectTimeout">Connection timeout in minutes for the management connection. Default = 20</param>
        public static IList<CIM_Printer> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<CIM_Printer> instances = new List<CIM_Printer>();
            System.Management.ManagementScope scope = new System.Management.ManagementScope($"\\\\{computerName}\\root\\cimv2");
            scope.Connect();
            string queryString = $"select * from CIM_Printer";
            if (!string.IsNullOrEmpty(filter))
                queryString = queryString + $" where {filter}";
            System.Management.ObjectQuery query = new System.Management.ObjectQuery(queryString);
            using (System.Management.ManagementObjectSearcher searcher = new System.Management.ManagementObjectSearcher(scope, query))
            {
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (System.Management.ManagementObjectCollection results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject obj in results)
                        instances.Add(new CIM_Printer(obj));
                }
            }

            return instances;
        }
    }
}
