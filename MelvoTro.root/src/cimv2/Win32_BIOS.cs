/*
 * Wraps one WMI Win32_BIOS instance from root\cimv2 in typed properties and loads all instances
 * from a computer. GetInstances connects, runs a WQL select with an optional where clause and
 * wraps each result, disposing the result collection and the searcher once the list is built.
 * Properties read and write the wrapped ManagementObject on each call. Scalar getters use as casts
 * that give null for missing or differently typed values, dates are parsed from DMTF text, and the
 * BiosCharacteristics array is converted by a static helper on CIM_VolatileStorage.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Management;

    #region ENUMs

    #endregion

    /// <summary>
    /// Apart from the wrapped ManagementObject the class keeps no state, and a null object makes
    /// every property throw NullReferenceException.
    /// </summary>
    public class Win32_BIOS
    {
        #region WMI Property

        /// <summary>Gets/sets the WMI ManagementObject</summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>Gets/sets WMI property BiosCharacteristics</summary>
        public uint?[] BiosCharacteristics
        {
            get
            {
                // The raw value, which may be null, goes to
                // CIM_VolatileStorage.ToNullableUIntArray, and its result is returned as is.
                return CIM_VolatileStorage.ToNullableUIntArray(ManagementObject["BiosCharacteristics"]);
            }
            set { ManagementObject["BiosCharacteristics"] = value; }
        }

        /// <summary>Gets/sets WMI property BIOSVersion</summary>
        public string[] BIOSVersion
        {
            // Array properties come back non-null only when the stored value is a string array; a
            // null value or any other type gives null.
            get { return ManagementObject["BIOSVersion"] as string[]; }
            set { ManagementObject["BIOSVersion"] = value; }
        }

        /// <summary>Gets/sets WMI property BuildNumber</summary>
        public string BuildNumber
        {
            get { return ManagementObject["BuildNumber"] as string; }
            set { ManagementObject["BuildNumber"] = value; }
        }

        /// <summary>Gets/sets WMI property Caption</summary>
        public string Caption
        {
            get { return ManagementObject["Caption"] as string; }
            set { ManagementObject["Caption"] = value; }
        }

        /// <summary>Gets/sets WMI property CodeSet</summary>
        public string CodeSet
        {
            get { return ManagementObject["CodeSet"] as string; }
            set { ManagementObject["CodeSet"] = value; }
        }

        /// <summary>Gets/sets WMI property CurrentLanguage</summary>
        public string CurrentLanguage
        {
            get { return ManagementObject["CurrentLanguage"] as string; }
            set { ManagementObject["CurrentLanguage"] = value; }
        }

        /// <summary>Gets/sets WMI property Description</summary>
        public string Description
        {
            get { return ManagementObject["Description"] as string; }
            set { ManagementObject["Description"] = value; }
        }

        /// <summary>Gets/sets WMI property IdentificationCode</summary>
        public string IdentificationCode
        {
            get { return ManagementObject["IdentificationCode"] as string; }
            set { ManagementObject["IdentificationCode"] = value; }
        }

        /// <summary>Gets/sets WMI property InstallableLanguages</summary>
        public uint? InstallableLanguages
        {
            // Reads the value as a ushort and widens it to uint?: a boxed ushort 3 gives 3, while
            // null or a value of any other type gives null.
            get { return ManagementObject["InstallableLanguages"] as ushort?; }
            set { ManagementObject["InstallableLanguages"] = value; }
        }

        /// <summary>Gets/sets WMI property InstallDate</summary>
        public DateTime? InstallDate
        {
            get
            {
                // An unset InstallDate returns null before the converter is reached.
                if (ManagementObject["InstallDate"] != null)
                {
                    // Parses DMTF text of the form yyyymmddHHMMSS.mmmmmmsUUU, ending in a signed
                    // UTC offset in minutes, into a DateTime.
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
                }
                return default(DateTime?);
            }
            set { ManagementObject["InstallDate"] = value; }
        }

        /// <summary>Gets/sets WMI property LanguageEdition</summary>
        public string LanguageEdition
        {
            get { return ManagementObject["LanguageEdition"] as string; }
            set { ManagementObject["LanguageEdition"] = value; }
        }

        /// <summary>Gets/sets WMI property ListOfLanguages</summary>
        public string[] ListOfLanguages
        {
            get { return ManagementObject["ListOfLanguages"] as string[]; }
            set { ManagementObject["ListOfLanguages"] = value; }
        }

        /// <summary>Gets/sets WMI property Manufacturer</summary>
        public string Manufacturer
        {
            get { return ManagementObject["Manufacturer"] as string; }
            set { ManagementObject["Manufacturer"] = value; }
        }

        /// <summary>Gets/sets WMI property Name</summary>
        public string Name
        {
            get { return ManagementObject["Name"] as string; }
            set { ManagementObject["Name"] = value; }
        }

        /// <summary>Gets/sets WMI property OtherTargetOS</summary>
        public string OtherTargetOS
        {
            get { return ManagementObject["OtherTargetOS"] as string; }
            set { ManagementObject["OtherTargetOS"] = value; }
        }

        /// <summary>Gets/sets WMI property PrimaryBIOS</summary>
        public bool? PrimaryBIOS
        {
            get { return ManagementObject["PrimaryBIOS"] as bool?; }
            set { ManagementObject["PrimaryBIOS"] = value; }
        }

        /// <summary>Gets/sets WMI property ReleaseDate</summary>
        public DateTime? ReleaseDate
        {
            get
            {
                // ReleaseDate uses the same null check and DMTF parsing as InstallDate.
                if (ManagementObject["ReleaseDate"] != null)
                {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["ReleaseDate"] as string);
                }
                return default(DateTime?);
            }
            // Converts the value to DMTF text with ToDmtfDateTime, so it has the form the getter
            // parses back; null clears the property.
            set { ManagementObject["ReleaseDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }

        /// <summary>Gets/sets WMI property SerialNumber</summary>
        public string SerialNumber
        {
            get { return ManagementObject["SerialNumber"] as string; }
            set { ManagementObject["SerialNumber"] = value; }
        }

        /// <summary>Gets/sets WMI property SMBIOSBIOSVersion</summary>
        public string SMBIOSBIOSVersion
        {
            get { return ManagementObject["SMBIOSBIOSVersion"] as string; }
            set { ManagementObject["SMBIOSBIOSVersion"] = value; }
        }

        /// <summary>Gets/sets WMI property SMBIOSMajorVersion</summary>
        public uint? SMBIOSMajorVersion
        {
            // Uses the same ushort-to-uint widening as InstallableLanguages, so a stored ushort 2
            // reads as 2.
            get { return ManagementObject["SMBIOSMajorVersion"] as ushort?; }
            set { ManagementObject["SMBIOSMajorVersion"] = value; }
        }

        /// <summary>Gets/sets WMI property SMBIOSMinorVersion</summary>
        public uint? SMBIOSMinorVersion
        {
            get { return ManagementObject["SMBIOSMinorVersion"] as ushort?; }
            set { ManagementObject["SMBIOSMinorVersion"] = value; }
        }

        /// <summary>Gets/sets WMI property SMBIOSPresent</summary>
        public bool? SMBIOSPresent
        {
            // A null result means SMBIOSPresent is unset or not a bool.
            get { return ManagementObject["SMBIOSPresent"] as bool?; }
            set { ManagementObject["SMBIOSPresent"] = value; }
        }

        /// <summary>Gets/sets WMI property SoftwareElementID</summary>
        public string SoftwareElementID
        {
            get { return ManagementObject["SoftwareElementID"] as string; }
            set { ManagementObject["SoftwareElementID"] = value; }
        }

        /// <summary>Gets/sets WMI property SoftwareElementState</summary>
        public uint? SoftwareElementState
        {
            // Reads through ushort? like the SMBIOS version properties, so only a value boxed as a
            // ushort comes back non-null.
            get { return ManagementObject["SoftwareElementState"] as ushort?; }
            set { ManagementObject["SoftwareElementState"] = value; }
        }

        /// <summary>Gets/sets WMI property Status</summary>
        public string Status
        {
            get { return ManagementObject["Status"] as string; }
            set { ManagementObject["Status"] = value; }
        }

        /// <summary>Gets/sets WMI property TargetOperatingSystem</summary>
        public uint? TargetOperatingSystem
        {
            get { return ManagementObject["TargetOperatingSystem"] as ushort?; }
            set { ManagementObject["TargetOperatingSystem"] = value; }
        }

        /// <summary>Gets/sets WMI property Version</summary>
        public string Version
        {
            get { return ManagementObject["Version"] as string; }
            set { ManagementObject["Version"] = value; }
        }
        #endregion

        #region Constructor
        /// <summary>Constructor</summary>
        /// <param name="obj">Win32_BIOS as ManagementObject</param>
        public Win32_BIOS(ManagementObject obj)
        {
            // Stores the object as given, with no null check.
            ManagementObject = obj;
        }
        #endregion

        /// <summary>Returns all Win32_BIOS instances from a computer as Win32_BIOS list </summary>
        /// <param name="computerName">Computer name or ip as System.String</param>
        /// <param name="filter">WQL-Filter as System.String</param>
        /// <param name="connectTimeout">ConnectTimeout as System.Int32</param>
        /// <returns>Win32_BIOS List</returns>
        public static IList<Win32_BIOS> GetInstances(string computerName = ".", string filter = "" , int connectTimeout = 20)
        {
            var resultObject = new List<Win32_BIOS>();
            // The path is \\computerName\root\cimv2, so the default "." queries the local machine.
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connecting first makes connection failures throw here, before the query runs.
            managementScope.Connect();
            string wql = "select * from Win32_BIOS";
            if (!String.IsNullOrEmpty(filter))
            {
               // The filter becomes the where clause unchanged: "PrimaryBIOS = TRUE" gives select
               // * from Win32_BIOS where PrimaryBIOS = TRUE.
               wql += " where " + filter;
            }
            var objectQuery = new ObjectQuery(wql);
            // The using blocks dispose the result collection and then the searcher when the loop
            // ends or an exception leaves it; the ManagementObject references already added to the
            // list are kept.
            using (var searcher = new ManagementObjectSearcher(managementScope, objectQuery))
            {
                // TimeSpan(hours, minutes, seconds) takes connectTimeout as minutes, so the
                // default 20 gives a 20-minute timeout for the search.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    foreach (ManagementObject result in results)
                    {
                        // Adds one wrapper per returned object, so no matches leave the list
                        // empty.
                        resultObject.Add(new Win32_BIOS(result));
                    }
                }
            }
            return resultObject;
        }
    }
}
