/*
 * Wraps one WMI Win32_SoftwareElement instance from root\cimv2 in typed properties and loads all
 * instances from a computer. GetInstances connects, runs a WQL select with an optional where
 * clause and wraps each returned object. Properties read or write the wrapped ManagementObject on
 * each call. Strings and dates use as casts and DMTF conversion, while the numeric getters go
 * through Convert after a null check, so they accept any numeric type WMI hands back rather than
 * one exact boxed type.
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
    /// The ManagementObject is the only state, and every member reads it, so it must be set before
    /// any property is used.
    /// </summary>
    public class Win32_SoftwareElement
    {
        #region WMI Property

        /// <summary>Gets/sets the WMI ManagementObject</summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>Gets/sets WMI property Attributes</summary>
        public uint? Attributes
        {
            // A null value stays null; anything else goes through Convert.ToUInt32, so a boxed
            // ushort 4 or int 4 both give 4u, while a negative number throws OverflowException.
            get { return ManagementObject["Attributes"] == null ? (uint?)null : Convert.ToUInt32(ManagementObject["Attributes"]); }
            set { ManagementObject["Attributes"] = value; }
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

        /// <summary>Gets/sets WMI property InstallDate</summary>
        public DateTime? InstallDate
        {
            get
            {
                // An unset InstallDate returns null without calling the converter.
                if (ManagementObject["InstallDate"] != null)
                {
                    // Parses DMTF text of the form yyyymmddHHMMSS.mmmmmmsUUU, ending in a signed
                    // UTC offset in minutes, into a DateTime.
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string);
                }
                return default(DateTime?);
            }
            // Writes the date back as DMTF text via ToDmtfDateTime, the form the getter expects;
            // null clears it.
            set { ManagementObject["InstallDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }

        /// <summary>Gets/sets WMI property InstallState</summary>
        public int? InstallState
        {
            // Convert.ToInt32 takes any numeric type: a stored ushort 1 gives 1, but a uint above
            // int.MaxValue, such as 3000000000, throws OverflowException.
            get { return ManagementObject["InstallState"] == null ? (int?)null : Convert.ToInt32(ManagementObject["InstallState"]); }
            set { ManagementObject["InstallState"] = value; }
        }

        /// <summary>Gets/sets WMI property LanguageEdition</summary>
        public string LanguageEdition
        {
            get { return ManagementObject["LanguageEdition"] as string; }
            set { ManagementObject["LanguageEdition"] = value; }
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

        /// <summary>Gets/sets WMI property Path</summary>
        public string Path
        {
            // This reads the instance's WMI property named Path through the indexer, which is
            // separate from the ManagementObject's own Path member.
            get { return ManagementObject["Path"] as string; }
            set { ManagementObject["Path"] = value; }
        }

        /// <summary>Gets/sets WMI property SerialNumber</summary>
        public string SerialNumber
        {
            get { return ManagementObject["SerialNumber"] as string; }
            set { ManagementObject["SerialNumber"] = value; }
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
            // Follows the same null check and Convert.ToUInt32 path as Attributes.
            get { return ManagementObject["SoftwareElementState"] == null ? (uint?)null : Convert.ToUInt32(ManagementObject["SoftwareElementState"]); }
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
            // Converted the same way as Attributes; the number itself is returned without being
            // mapped to a name.
            get { return ManagementObject["TargetOperatingSystem"] == null ? (uint?)null : Convert.ToUInt32(ManagementObject["TargetOperatingSystem"]); }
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
        /// <param name="obj">Win32_SoftwareElement as ManagementObject</param>
        public Win32_SoftwareElement(ManagementObject obj)
        {
            // The reference is stored without a null check.
            ManagementObject = obj;
        }
        #endregion

        /// <summary>Returns all Win32_SoftwareElement instances from a computer as Win32_SoftwareElement list </summary>
        /// <param name="computerName">Computer name or ip as System.String</param>
        /// <param name="filter">WQL-Filter as System.String</param>
        /// <param name="connectTimeout">ConnectTimeout as System.Int32</param>
        /// <returns>Win32_SoftwareElement List</returns>
        public static IList<Win32_SoftwareElement> GetInstances(string computerName = ".", string filter = "" , int connectTimeout = 20)
        {
            var resultObject = new List<Win32_SoftwareElement>();
            // A computerName of "." addresses the local machine, and any other name or IP address
            // addresses a remote one.
            var managementScope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connect runs before the query, so an unreachable host or denied access throws here.
            managementScope.Connect();
            string wql = "select * from Win32_SoftwareElement";
            if (!String.IsNullOrEmpty(filter))
            {
               // Appends the filter unchanged: "Name = 'A'" gives select * from
               // Win32_SoftwareElement where Name = 'A', and a null or empty filter adds nothing.
               wql += " where " + filter;
            }
            var objectQuery = new ObjectQuery(wql);
            var searcher = new ManagementObjectSearcher(managementScope, objectQuery);
            // connectTimeout is read as minutes by TimeSpan(hours, minutes, seconds), so the
            // default 20 gives 20 minutes for the search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Get runs the query and the results are wrapped one by one, so no matches give an
            // empty list.
            var results = searcher.Get();
            foreach (ManagementObject result in results)
            {
                resultObject.Add(new Win32_SoftwareElement(result));
            }
            return resultObject;
        }
    }
}
