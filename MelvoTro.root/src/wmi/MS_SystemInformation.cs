/*
 * Reads MS_SystemInformation instances from Root\WMI and exposes the board, BIOS, firmware and
 * system identity values as typed properties. GetInstances connects to the chosen machine, runs
 * the select with any filter and wraps each result. Every accessor reads or writes one named value
 * on the wrapped ManagementObject, and the setters change only that in-memory object.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Collections;

namespace MelvoTro.root.wmi
{
    public class MS_SystemInformation
    {
        public System.Management.ManagementObject ManagementObject { get; set; }

        public MS_SystemInformation(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<MS_SystemInformation> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {

            List<MS_SystemInformation> result = new List<MS_SystemInformation>();
            // With the default "." the path is \\.\Root\WMI, the local machine. A name such as
            // srv01 targets \\srv01\Root\WMI.
            var scope = new System.Management.ManagementScope($@"\\{computerName}\Root\WMI");
            scope.Connect();

            string query_text = "select * from MS_SystemInformation";

            if (!string.IsNullOrEmpty(filter))
            {
                query_text += " where " + filter;
            }

            var query = new System.Management.ObjectQuery(query_text);

            var searcher = new System.Management.ManagementObjectSearcher(scope, query);

            // The limit is connectTimeout minutes, for example 20 minutes by default. It covers
            // the search, not the connection made above.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (System.Management.ManagementObject obj in searcher.Get())
            {
                result.Add(new MS_SystemInformation(obj));
            }

            return result;
        }
        /// <summary>
        /// Active reads as null, not false, when it is absent.
        /// </summary>
        public bool? Active
        {
            get { return ManagementObject["Active"] as bool?; }
            set { ManagementObject["Active"] = value; }
        }
        /// <summary>
        /// The string properties return the stored text, or null when it is missing. Nothing here
        /// trims or normalizes them.
        /// </summary>
        public string BaseBoardManufacturer
        {
            get { return ManagementObject["BaseBoardManufacturer"] as string; }
            set { ManagementObject["BaseBoardManufacturer"] = value; }
        }
        public string BaseBoardProduct
        {
            get { return ManagementObject["BaseBoardProduct"] as string; }
            set { ManagementObject["BaseBoardProduct"] = value; }
        }
        public string BaseBoardVersion
        {
            get { return ManagementObject["BaseBoardVersion"] as string; }
            set { ManagementObject["BaseBoardVersion"] = value; }
        }
        /// <summary>
        /// The major and minor release numbers are separate bytes. Combining them, for example 5
        /// and 17 into 5.17, is left to callers.
        /// </summary>
        public byte? BiosMajorRelease
        {
            get { return ManagementObject["BiosMajorRelease"] as byte?; }
            set { ManagementObject["BiosMajorRelease"] = value; }
        }
        public byte? BiosMinorRelease
        {
            get { return ManagementObject["BiosMinorRelease"] as byte?; }
            set { ManagementObject["BiosMinorRelease"] = value; }
        }
        /// <summary>
        /// BIOSReleaseDate stays a raw string, and no date parsing happens here, so its format is
        /// whatever the instance holds.
        /// </summary>
        public string BIOSReleaseDate
        {
            get { return ManagementObject["BIOSReleaseDate"] as string; }
            set { ManagementObject["BIOSReleaseDate"] = value; }
        }
        public string BIOSVendor
        {
            get { return ManagementObject["BIOSVendor"] as string; }
            set { ManagementObject["BIOSVendor"] = value; }
        }
        public string BIOSVersion
        {
            get { return ManagementObject["BIOSVersion"] as string; }
            set { ManagementObject["BIOSVersion"] = value; }
        }
        /// <summary>
        /// Each half of the EC firmware release reads null on its own, so one can have a value
        /// while the other is null.
        /// </summary>
        public byte? ECFirmwareMajorRelease
        {
            get { return ManagementObject["ECFirmwareMajorRelease"] as byte?; }
            set { ManagementObject["ECFirmwareMajorRelease"] = value; }
        }
        public byte? ECFirmwareMinorRelease
        {
            get { return ManagementObject["ECFirmwareMinorRelease"] as byte?; }
            set { ManagementObject["ECFirmwareMinorRelease"] = value; }
        }
        public string InstanceName
        {
            get { return ManagementObject["InstanceName"] as string; }
            set { ManagementObject["InstanceName"] = value; }
        }
        public string SystemFamily
        {
            get { return ManagementObject["SystemFamily"] as string; }
            set { ManagementObject["SystemFamily"] = value; }
        }
        public string SystemManufacturer
        {
            get { return ManagementObject["SystemManufacturer"] as string; }
            set { ManagementObject["SystemManufacturer"] = value; }
        }
        public string SystemProductName
        {
            get { return ManagementObject["SystemProductName"] as string; }
            set { ManagementObject["SystemProductName"] = value; }
        }
        public string SystemSKU
        {
            get { return ManagementObject["SystemSKU"] as string; }
            set { ManagementObject["SystemSKU"] = value; }
        }
        /// <summary>
        /// As with the other setters, assigning a value changes only the local ManagementObject.
        /// Writing it back to WMI needs a Put call.
        /// </summary>
        public string SystemVersion
        {
            get { return ManagementObject["SystemVersion"] as string; }
            set { ManagementObject["SystemVersion"] = value; }
        }
    }
}
