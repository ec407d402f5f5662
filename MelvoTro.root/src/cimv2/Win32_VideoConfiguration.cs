/*
 * Wraps a WMI Win32_VideoConfiguration instance and maps its display and adapter properties to
 * typed C# properties. Most of these are nullable unsigned integers or strings read straight from
 * the underlying ManagementObject. DriverDate is the one converted value: it translates between
 * the DMTF date-time string WMI stores and a nullable DateTime in both directions. The static
 * GetInstances method connects to root\cimv2 on a machine, runs a select with an optional WQL
 * condition, wraps every match, and disposes the searcher and result collection before returning.
 * Writes stay in the local object, and nothing here sends them back to WMI.
 */
namespace MelvoTro.root.cimv2
{
    public class Win32_VideoConfiguration
    {
        /// <summary>
        /// Shared by every accessor. It must be non-null before any property is touched, or the
        /// access throws NullReferenceException.
        /// </summary>
        private System.Management.ManagementObject privateManagementObject;
        public System.Management.ManagementObject ManagementObject
        {
            get
            {
                return privateManagementObject;
            }
            set
            {
                privateManagementObject = value;
            }
        }

        /// <summary>
        /// Unboxing to Nullable&lt;uint&gt; requires the stored value to be a boxed uint or null. A
        /// null WMI value yields HasValue false.
        /// </summary>
        public System.Nullable<uint> ActualColorResolution
        {
            get
            {
                return ((System.Nullable<uint>)(ManagementObject["ActualColorResolution"]));
            }
            set
            {
                ManagementObject["ActualColorResolution"] = value;
            }
        }
        
        public string AdapterChipType
        {
            get
            {
                return ((string)(ManagementObject["AdapterChipType"]));
            }
            set
            {
                ManagementObject["AdapterChipType"] = value;
            }
        }
        
        public string AdapterCompatibility
        {
            get
            {
                return ((string)(ManagementObject["AdapterCompatibility"]));
            }
            set
            {
                ManagementObject["AdapterCompatibility"] = value;
            }
        }
        
        public string AdapterDACType
        {
            get
            {
                return ((string)(ManagementObject["AdapterDACType"]));
            }
            set
            {
                ManagementObject["AdapterDACType"] = value;
            }
        }
        
        public string AdapterDescription
        {
            get
            {
                return ((string)(ManagementObject["AdapterDescription"]));
            }
            set
            {
                ManagementObject["AdapterDescription"] = value;
            }
        }
        
        /// <summary>
        /// As a uint, the value can be at most 4294967295. A null WMI value gives an empty
        /// Nullable.
        /// </summary>
        public System.Nullable<uint> AdapterRAM
        {
            get
            {
                return ((System.Nullable<uint>)(ManagementObject["AdapterRAM"]));
            }
            set
            {
                ManagementObject["AdapterRAM"] = value;
            }
        }
        
        public string AdapterType
        {
            get
            {
                return ((string)(ManagementObject["AdapterType"]));
            }
            set
            {
                ManagementObject["AdapterType"] = value;
            }
        }
        
        /// <summary>
        /// Like the other numeric properties, this is read and written as a nullable uint, with no
        /// range checks in the setter.
        /// </summary>
        public System.Nullable<uint> BitsPerPixel
        {
            get
            {
                return ((System.Nullable<uint>)(ManagementObject["BitsPerPixel"]));
            }
            set
            {
                ManagementObject["BitsPerPixel"] = value;
            }
        }
        
        public string Caption
        {
            get
            {
                return ((string)(ManagementObject["Caption"]));
            }
            set
            {
                ManagementObject["Caption"] = value;
            }
        }
        
        public System.Nullable<uint> ColorPlanes
        {
            get
            {
                return ((System.Nullable<uint>)(ManagementObject["ColorPlanes"]));
            }
            set
            {
                ManagementObject["ColorPlanes"] = value;
            }
        }
        
        public System.Nullable<uint> ColorTableEntries
        {
            get
            {
                return ((System.Nullable<uint>)(ManagementObject["ColorTableEntries"]));
            }
            set
            {
                ManagementObject["ColorTableEntries"] = value;
            }
        }
        
        public string Description
        {
            get
            {
                return ((string)(ManagementObject["Description"]));
            }
            set
            {
                ManagementObject["Description"] = value;
            }
        }
        
        public System.Nullable<uint> DeviceSpecificPens
        {
            get
            {
                return ((System.Nullable<uint>)(ManagementObject["DeviceSpecificPens"]));
            }
            set
            {
                ManagementObject["DeviceSpecificPens"] = value;
            }
        }
        
        /// <summary>
        /// Exposes the stored DMTF string as a DateTime so callers need not parse the
        /// yyyymmddHHMMSS.mmmmmmsUUU text themselves.
        /// </summary>
        public System.Nullable<System.DateTime> DriverDate
        {
            get
            {
                // The null check comes first because ManagementDateTimeConverter cannot convert a
                // missing value. A null property therefore reads as no date.
                if ((ManagementObject["DriverDate"] != null))
                {
                    // ToDateTime parses the DMTF text, including its UTC offset in minutes, into a
                    // DateTime, and throws if the string is not valid DMTF.
                    return System.Management.ManagementDateTimeConverter.ToDateTime(((string)(ManagementObject["DriverDate"])));
                }
                else
                {
                    return null;
                }
            }
            set
            {
                // A value is written back as a DMTF string via ToDmtfDateTime. A null clears the
                // property rather than storing a default date.
                ManagementObject["DriverDate"] = value.HasValue ? System.Management.ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
            }
        }
        
        /// <summary>
        /// HorizontalResolution and VerticalResolution are separate entries, and they are not kept
        /// consistent with ScreenWidth and ScreenHeight by this code.
        /// </summary>
        public System.Nullable<uint> HorizontalResolution
        {
            get
            {
                return ((System.Nullable<uint>)(ManagementObject["HorizontalResolution"]));
            }
            set
            {
                ManagementObject["HorizontalResolution"] = value;
            }
        }
        
        public string InfFilename
        {
            get
            {
                return ((string)(ManagementObject["InfFilename"]));
            }
            set
            {
                ManagementObject["InfFilename"] = value;
            }
        }
        
        public string InfSection
        {
            get
            {
                return ((string)(ManagementObject["InfSection"]));
            }
            set
            {
                ManagementObject["InfSection"] = value;
            }
        }
        
        /// <summary>
        /// Returned as the single string WMI holds. It is not split into separate driver names
        /// here.
        /// </summary>
        public string InstalledDisplayDrivers
        {
            get
            {
                return ((string)(ManagementObject["InstalledDisplayDrivers"]));
            }
            set
            {
                ManagementObject["InstalledDisplayDrivers"] = value;
            }
        }
        
        public string MonitorManufacturer
        {
            get
            {
                return ((string)(ManagementObject["MonitorManufacturer"]));
            }
            set
            {
                ManagementObject["MonitorManufacturer"] = value;
            }
        }
        
        public string MonitorType
        {
            get
            {
                return ((string)(ManagementObject["MonitorType"]));
            }
            set
            {
                ManagementObject["MonitorType"] = value;
            }
        }
        
        /// <summary>
        /// Returns null when the instance has no Name, since casting a null object to string gives
        /// null.
        /// </summary>
        public string Name
        {
            get
            {
                return ((string)(ManagementObject["Name"]));
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }
        
        public System.Nullable<uint> PixelsPerXLogicalInch
        {
            get
            {
                return ((System.Nullable<uint>)(ManagementObject["PixelsPerXLogicalInch"]));
            }
            set
            {
                ManagementObject["PixelsPerXLogicalInch"] = value;
            }
        }
        
        public System.Nullable<uint> PixelsPerYLogicalInch
        {
            get
            {
                return ((System.Nullable<uint>)(ManagementObject["PixelsPerYLogicalInch"]));
            }
            set
            {
                ManagementObject["PixelsPerYLogicalInch"] = value;
            }
        }
        
        public System.Nullable<uint> RefreshRate
        {
            get
            {
                return ((System.Nullable<uint>)(ManagementObject["RefreshRate"]));
            }
            set
            {
                ManagementObject["RefreshRate"] = value;
            }
        }
        
        public string ScanMode
        {
            get
            {
                return ((string)(ManagementObject["ScanMode"]));
            }
            set
            {
                ManagementObject["ScanMode"] = value;
            }
        }
        
        /// <summary>
        /// No aspect-ratio or cross-field check is made: each dimension is stored or read on its
        /// own.
        /// </summary>
        public System.Nullable<uint> ScreenHeight
        {
            get
            {
                return ((System.Nullable<uint>)(ManagementObject["ScreenHeight"]));
            }
            set
            {
                ManagementObject["ScreenHeight"] = value;
            }
        }
        
        public System.Nullable<uint> ScreenWidth
        {
            get
            {
                return ((System.Nullable<uint>)(ManagementObject["ScreenWidth"]));
            }
            set
            {
                ManagementObject["ScreenWidth"] = value;
            }
        }
        
        public string SettingID
        {
            get
            {
                return ((string)(ManagementObject["SettingID"]));
            }
            set
            {
                ManagementObject["SettingID"] = value;
            }
        }
        
        public System.Nullable<uint> SystemPaletteEntries
        {
            get
            {
                return ((System.Nullable<uint>)(ManagementObject["SystemPaletteEntries"]));
            }
            set
            {
                ManagementObject["SystemPaletteEntries"] = value;
            }
        }
        
        public System.Nullable<uint> VerticalResolution
        {
            get
            {
                return ((System.Nullable<uint>)(ManagementObject["VerticalResolution"]));
            }
            set
            {
                ManagementObject["VerticalResolution"] = value;
            }
        }
        /// <summary>
        /// Keeps the reference without copying, so edits through this wrapper are visible to every
        /// holder of the same ManagementObject.
        /// </summary>
        public Win32_VideoConfiguration(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the objects on the system.
        public static System.Collections.Generic.IList<Win32_VideoConfiguration> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            System.Collections.Generic.List<Win32_VideoConfiguration> instances = new System.Collections.Generic.List<Win32_VideoConfiguration>();
            // Targets \\computerName\root\cimv2, and the default "." resolves to the local
            // machine.
            System.Management.ManagementScope scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect throws on an unreachable host or denied access, before the query text is
            // assembled.
            scope.Connect();
            string query = "select * from Win32_VideoConfiguration";
            // A null or empty filter leaves the plain select. Otherwise the text is appended as
            // raw WQL, for example "BitsPerPixel = 32" gives "select * from
            // Win32_VideoConfiguration where BitsPerPixel = 32".
            if ((!string.IsNullOrEmpty(filter)))
            {
                query = query + " where " + filter;
            }
            System.Management.ObjectQuery objectQuery = new System.Management.ObjectQuery(query);
            // The using block disposes the searcher once the results are copied, even when
            // enumeration throws.
            using (System.Management.ManagementObjectSearcher search = new System.Management.ManagementObjectSearcher(scope, objectQuery))
            {
                // connectTimeout fills the minutes argument of TimeSpan(hours, minutes, seconds),
                // so 20 means a twenty-minute search limit.
                search.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
                
                // The result collection is disposed at the end of this block. The wrappers hold
                // their own references to the ManagementObjects added inside it.
                using (System.Management.ManagementObjectCollection results = search.Get())
                {
                    foreach (System.Management.ManagementObject instance in results)
                    {
                        instances.Add(new Win32_VideoConfiguration(instance));
                    }
                }
            }
            // With no matches, an empty list is returned. Connection or query failures surface as
            // exceptions, never as a partial list.
            return instances;
        }
    }
}
