/*
 * Wraps CIM_SoftwareElement instances from root\cimv2 as typed objects around a ManagementObject.
 * GetInstances runs the WQL query and builds one wrapper per result. Each property then goes
 * straight to the wrapped object's indexer by name. Reads reflect that object, and writes stay
 * local because this class never calls Put.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.ComponentModel;
using System.Web;

namespace MelvoTro.root.cimv2 {
    public class CIM_SoftwareElement {

        /// <summary>
        /// Backs every property and must be set before any accessor is used; the constructor sets
        /// it.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        public String BuildNumber { get { return ManagementObject["BuildNumber"] as String; } set { ManagementObject["BuildNumber"] = value; } }

        public String Caption { get { return ManagementObject["Caption"] as String; } set { ManagementObject["Caption"] = value; } }

        public String CodeSet { get { return ManagementObject["CodeSet"] as String; } set { ManagementObject["CodeSet"] = value; } }

        public String Description { get { return ManagementObject["Description"] as String; } set { ManagementObject["Description"] = value; } }

        public String IdentificationCode { get { return ManagementObject["IdentificationCode"] as String; } set { ManagementObject["IdentificationCode"] = value; } }

        /// <summary>
        /// Parses the DMTF string that WMI returns into a DateTime. A null property gives null
        /// instead of calling the converter.
        /// </summary>
        public Nullable<System.DateTime> InstallDate { get { if (ManagementObject["InstallDate"] != null) { return System.Management.ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as String); } else { return null; } } set { ManagementObject["InstallDate"] = value; } }

        public String LanguageEdition { get { return ManagementObject["LanguageEdition"] as String; } set { ManagementObject["LanguageEdition"] = value; } }

        public String Manufacturer { get { return ManagementObject["Manufacturer"] as String; } set { ManagementObject["Manufacturer"] = value; } }

        public String Name { get { return ManagementObject["Name"] as String; } set { ManagementObject["Name"] = value; } }

        public String OtherTargetOS { get { return ManagementObject["OtherTargetOS"] as String; } set { ManagementObject["OtherTargetOS"] = value; } }

        public String SerialNumber { get { return ManagementObject["SerialNumber"] as String; } set { ManagementObject["SerialNumber"] = value; } }

        public String SoftwareElementID { get { return ManagementObject["SoftwareElementID"] as String; } set { ManagementObject["SoftwareElementID"] = value; } }

        /// <summary>
        /// The as cast yields null both when WMI reports no value and when the boxed value is not
        /// exactly a UInt32. TargetOperatingSystem works the same way.
        /// </summary>
        public Nullable<System.UInt32> SoftwareElementState { get { return ManagementObject["SoftwareElementState"] as Nullable<System.UInt32>; } set { ManagementObject["SoftwareElementState"] = value; } }

        public String Status { get { return ManagementObject["Status"] as String; } set { ManagementObject["Status"] = value; } }

        public Nullable<System.UInt32> TargetOperatingSystem { get { return ManagementObject["TargetOperatingSystem"] as Nullable<System.UInt32>; } set { ManagementObject["TargetOperatingSystem"] = value; } }

        public String Version { get { return ManagementObject["Version"] as String; } set { ManagementObject["Version"] = value; } }

        public CIM_SoftwareElement(ManagementObject obj) {
            this.ManagementObject = obj;
        }



        /// <summary>
        /// Builds \\computerName\root\cimv2, where "." is the local machine, and connects. It then
        /// adds an optional where clause verbatim, runs the search and wraps each result in order.
        /// </summary>
        public static IList<CIM_SoftwareElement> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            List<CIM_SoftwareElement> list = new List<CIM_SoftwareElement>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            string query = "select * from CIM_SoftwareElement";
            if (!String.IsNullOrEmpty(filter)) { query += " where " + filter; }
            ObjectQuery oquery = new ObjectQuery(query);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, oquery);
            // The argument counts minutes, not seconds, so 5 becomes a 5-minute limit on the
            // search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            ManagementObjectCollection collection = searcher.Get();
            // Each ManagementObject from the collection becomes the backing object of one wrapper.
            // An empty result returns an empty list rather than null.
            foreach (ManagementObject i in collection) {
                list.Add(new CIM_SoftwareElement(i));
            }

            return list;
        }
    }
}
