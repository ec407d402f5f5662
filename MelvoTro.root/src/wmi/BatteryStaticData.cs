/*
 * Wraps one instance of the BatteryStaticData class from the root\WMI namespace and exposes each
 * of its properties as a typed C# property that reads and writes the wrapped object by property
 * name. GetInstances is the entry point: it connects to a machine's root\WMI scope, runs a select
 * over the class with an optional where clause, and wraps every returned object. The constructor
 * stores whatever object it is given, so ManagementObject must be non-null before any property is
 * used. Values come from the wrapped object, not from a fresh query on each read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;

namespace MelvoTro.root.wmi {
    public class BatteryStaticData {
        /// <summary>
        /// Holds the wrapped WMI object that every property below indexes into. Replacing it
        /// through the public setter points all properties at the new object, and if it is null
        /// every getter and setter throws NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        //Bool Active
        public Nullable<System.Boolean> Active {
            // The as cast yields null both when WMI reports no value and when the stored value is
            // boxed as a type other than Boolean, so a null here does not tell which of the two
            // happened.
            get { return ManagementObject["Active"] as Nullable<System.Boolean>; }
            // Assigning through the indexer changes only the in-memory property of the wrapped
            // object; this class never calls Put, so the setter alone does not write the change
            // back to WMI.
            set { ManagementObject["Active"] = value; }
        }

        //UInt32 Capabilities
        public Nullable<System.UInt32> Capabilities {
            get { return ManagementObject["Capabilities"] as Nullable<System.UInt32>; }
            set { ManagementObject["Capabilities"] = value; }
        }

        //String Caption
        public System.String Caption {
            get { return ManagementObject["Caption"] as System.String; }
            set { ManagementObject["Caption"] = value; }
        }

        //UInt32 Chemistry
        public Nullable<System.UInt32> Chemistry {
            // Returned as the raw UInt32; no mapping to named values is done here, so callers
            // compare against the numbers themselves.
            get { return ManagementObject["Chemistry"] as Nullable<System.UInt32>; }
            set { ManagementObject["Chemistry"] = value; }
        }

        //UInt32 CriticalBias
        public Nullable<System.UInt32> CriticalBias {
            get { return ManagementObject["CriticalBias"] as Nullable<System.UInt32>; }
            set { ManagementObject["CriticalBias"] = value; }
        }

        //UInt32 DefaultAlert1
        public Nullable<System.UInt32> DefaultAlert1 {
            get { return ManagementObject["DefaultAlert1"] as Nullable<System.UInt32>; }
            set { ManagementObject["DefaultAlert1"] = value; }
        }

        //UInt32 DefaultAlert2
        public Nullable<System.UInt32> DefaultAlert2 {
            get { return ManagementObject["DefaultAlert2"] as Nullable<System.UInt32>; }
            set { ManagementObject["DefaultAlert2"] = value; }
        }

        //String Description
        public System.String Description {
            get { return ManagementObject["Description"] as System.String; }
            set { ManagementObject["Description"] = value; }
        }

        //UInt32 DesignedCapacity
        public Nullable<System.UInt32> DesignedCapacity {
            // No unit conversion or scaling is applied: a stored 50000 is returned as 50000.
            get { return ManagementObject["DesignedCapacity"] as Nullable<System.UInt32>; }
            set { ManagementObject["DesignedCapacity"] = value; }
        }

        //String DeviceName
        public System.String DeviceName {
            get { return ManagementObject["DeviceName"] as System.String; }
            set { ManagementObject["DeviceName"] = value; }
        }

        //UInt64 Frequency_Object
        public Nullable<System.UInt64> Frequency_Object {
            // These counters are read as UInt64. The as cast succeeds only when WMI boxes the
            // value as exactly that type; any other boxed type reads as null.
            get { return ManagementObject["Frequency_Object"] as Nullable<System.UInt64>; }
            set { ManagementObject["Frequency_Object"] = value; }
        }

        //UInt64 Frequency_PerfTime
        public Nullable<System.UInt64> Frequency_PerfTime {
            get { return ManagementObject["Frequency_PerfTime"] as Nullable<System.UInt64>; }
            set { ManagementObject["Frequency_PerfTime"] = value; }
        }

        //UInt64 Frequency_Sys100NS
        public Nullable<System.UInt64> Frequency_Sys100NS {
            get { return ManagementObject["Frequency_Sys100NS"] as Nullable<System.UInt64>; }
            set { ManagementObject["Frequency_Sys100NS"] = value; }
        }

        //UInt64 Granularity0
        public Nullable<System.UInt64> Granularity0 {
            get { return ManagementObject["Granularity0"] as Nullable<System.UInt64>; }
            set { ManagementObject["Granularity0"] = value; }
        }

        //UInt64 Granularity1
        public Nullable<System.UInt64> Granularity1 {
            get { return ManagementObject["Granularity1"] as Nullable<System.UInt64>; }
            set { ManagementObject["Granularity1"] = value; }
        }

        //UInt64 Granularity2
        public Nullable<System.UInt64> Granularity2 {
            get { return ManagementObject["Granularity2"] as Nullable<System.UInt64>; }
            set { ManagementObject["Granularity2"] = value; }
        }

        //UInt64 Granularity3
        public Nullable<System.UInt64> Granularity3 {
            get { return ManagementObject["Granularity3"] as Nullable<System.UInt64>; }
            set { ManagementObject["Granularity3"] = value; }
        }

        //String InstanceName
        public System.String InstanceName {
            get { return ManagementObject["InstanceName"] as System.String; }
            set { ManagementObject["InstanceName"] = value; }
        }

        //DateTime ManufactureDate
        public DateTime? ManufactureDate {
            get {
                // The null check means a missing date returns null instead of reaching the
                // converter. A present value is treated as a DMTF datetime string and converted by
                // ManagementDateTimeConverter to a DateTime; a string not in that form makes the
                // converter throw rather than return null.
                if (ManagementObject["ManufactureDate"] != null)
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["ManufactureDate"] as String);
                else
                    return null;
            }
            set { ManagementObject["ManufactureDate"] = value; }
        }

        //String ManufactureName
        public System.String ManufactureName {
            get { return ManagementObject["ManufactureName"] as System.String; }
            set { ManagementObject["ManufactureName"] = value; }
        }

        //String Name
        public System.String Name {
            get { return ManagementObject["Name"] as System.String; }
            set { ManagementObject["Name"] = value; }
        }

        //String SerialNumber
        public System.String SerialNumber {
            get { return ManagementObject["SerialNumber"] as System.String; }
            set { ManagementObject["SerialNumber"] = value; }
        }

        //UInt32 Tag
        public Nullable<System.UInt32> Tag {
            get { return ManagementObject["Tag"] as Nullable<System.UInt32>; }
            set { ManagementObject["Tag"] = value; }
        }

        //Byte Technology
        public Nullable<System.Byte> Technology {
            // Byte-typed, so it matches only when WMI returns the value as a uint8; a value boxed
            // as a wider integer reads as null.
            get { return ManagementObject["Technology"] as Nullable<System.Byte>; }
            set { ManagementObject["Technology"] = value; }
        }

        //UInt64 Timestamp_Object
        public Nullable<System.UInt64> Timestamp_Object {
            get { return ManagementObject["Timestamp_Object"] as Nullable<System.UInt64>; }
            set { ManagementObject["Timestamp_Object"] = value; }
        }

        //UInt64 Timestamp_PerfTime
        public Nullable<System.UInt64> Timestamp_PerfTime {
            get { return ManagementObject["Timestamp_PerfTime"] as Nullable<System.UInt64>; }
            set { ManagementObject["Timestamp_PerfTime"] = value; }
        }

        //UInt64 Timestamp_Sys100NS
        public Nullable<System.UInt64> Timestamp_Sys100NS {
            get { return ManagementObject["Timestamp_Sys100NS"] as Nullable<System.UInt64>; }
            set { ManagementObject["Timestamp_Sys100NS"] = value; }
        }

        //String UniqueID
        public System.String UniqueID {
            get { return ManagementObject["UniqueID"] as System.String; }
            set { ManagementObject["UniqueID"] = value; }
        }

        /// <summary>
        /// Stores the object with no null check and no check of its WMI class. An object of another
        /// class is accepted, and its missing properties show up only when one is read, as an
        /// exception from the indexer.
        /// </summary>
        public BatteryStaticData(ManagementObject obj) {
            ManagementObject = obj;
        }

        /// <summary>
        /// Return list of all BatteryStaticDatas
        /// </summary>

        public static IList<BatteryStaticData> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20) {
            // Starts empty and stays empty when the query matches nothing, so callers get an empty
            // list rather than null.
            var enumList = new List<BatteryStaticData>();
            // With the default computerName of "." the path is \\.\Root\WMI, the local machine;
            // any other name is placed between the leading backslashes, giving \\name\Root\WMI.
            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\WMI");
            // Connects up front, so an unreachable machine or missing namespace raises an
            // exception here, before any query is built; this method does not catch it.
            scope.Connect();

            var q = "select * from BatteryStaticData";
            // Null and empty filters both skip the where clause. Otherwise the text is appended
            // verbatim, so a filter of Active = TRUE yields select * from BatteryStaticData where
            // Active = TRUE, and it must already be valid WQL.
            if (!string.IsNullOrEmpty(filter))
                q += " where " + filter;

            var query = new ObjectQuery(q);
            var searcher = new ManagementObjectSearcher(scope, query);
            // TimeSpan(hours, minutes, seconds) puts connectTimeout in the minutes slot, so the
            // default 20 becomes a 20-minute timeout on the search, not 20 seconds.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);



            // Get runs the query. Each result is cast to ManagementObject and wrapped in the order
            // the enumeration yields it, and the wrapper keeps a reference to that returned
            // object.
            foreach (ManagementObject queryObj in searcher.Get()) {
                enumList.Add(new BatteryStaticData(queryObj));
            }

            return enumList;
        }

    }
}
