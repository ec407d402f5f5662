/*
 * Exposes WMI CIM_PhysicalMemory instances from root\cimv2 as typed objects. GetInstances
 * connects, runs a WQL select with an optional where clause, and wraps each result before
 * disposing the searcher and the collection. Properties read and write named values on the wrapped
 * ManagementObject. Several properties are declared as uint? but read the raw value as ushort? and
 * widen it. A value stored under any other boxed type therefore reads as null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;


namespace MelvoTro.root.cimv2
{
    public class CIM_PhysicalMemory
        {
            //------------------
            // General Properties
            //------------------
            public ManagementObject ManagementObject { get; set; }

            #region Class Specific

        public string BankLabel
            {
                get { return this.ManagementObject["BankLabel"] as string; }
                set { this.ManagementObject["BankLabel"] = value; }
            }        
        public ulong? Capacity
            {
                // Capacity is read only when boxed as ulong; any other boxed type returns null
                // instead of being converted.
                get { return this.ManagementObject["Capacity"] as ulong?; }
                set { this.ManagementObject["Capacity"] = value; }
            }        
        public uint? DataWidth
            {
                // The value is read as ushort? and then widened implicitly to uint?. For example,
                // a boxed ushort 64 becomes 64u, and null stays null. A value boxed as uint or int
                // fails the cast and also gives null.
                get { return this.ManagementObject["DataWidth"] as ushort?; }
                set { this.ManagementObject["DataWidth"] = value; }
            }        
        public uint? FormFactor
            {
                get { return this.ManagementObject["FormFactor"] as ushort?; }
                set { this.ManagementObject["FormFactor"] = value; }
            }        
        public uint? InterleavePosition
            {
                // Here the raw value must already be boxed as uint. A ushort-boxed value would
                // come back null, unlike DataWidth, which reads through ushort?.
                get { return this.ManagementObject["InterleavePosition"] as uint?; }
                set { this.ManagementObject["InterleavePosition"] = value; }
            }        
        public uint? MemoryType
            {
                // The same ushort-to-uint widening as DataWidth: a boxed ushort 0 yields 0u, not
                // null. Only a missing or differently typed value yields null.
                get { return this.ManagementObject["MemoryType"] as ushort?; }
                set { this.ManagementObject["MemoryType"] = value; }
            }        
        public uint? PositionInRow
            {
                get { return this.ManagementObject["PositionInRow"] as uint?; }
                set { this.ManagementObject["PositionInRow"] = value; }
            }        
        public uint? Speed
            {
                get { return this.ManagementObject["Speed"] as uint?; }
                set { this.ManagementObject["Speed"] = value; }
            }        
        public uint? TotalWidth
            {
                // TotalWidth follows the ushort? read-and-widen pattern, so it is null unless the
                // stored value is a boxed ushort.
                get { return this.ManagementObject["TotalWidth"] as ushort?; }
                set { this.ManagementObject["TotalWidth"] = value; }
            }                 
            #endregion
    
            #region Inherited

        public string Caption
            {
                get { return this.ManagementObject["Caption"] as string; }
                set { this.ManagementObject["Caption"] = value; }
            }        
        public string CreationClassName
            {
                get { return this.ManagementObject["CreationClassName"] as string; }
                set { this.ManagementObject["CreationClassName"] = value; }
            }        
        public string Description
            {
                get { return this.ManagementObject["Description"] as string; }
                set { this.ManagementObject["Description"] = value; }
            }        
        public bool? HotSwappable
            {
                get { return this.ManagementObject["HotSwappable"] as bool?; }
                set { this.ManagementObject["HotSwappable"] = value; }
            }        
        public DateTime? InstallDate
            {
                get
                { 
                    // A null value maps to null. Otherwise ManagementDateTimeConverter.ToDateTime
                    // parses the DMTF text and throws if the format is wrong.
                    return (ManagementObject["InstallDate"] == null) ? null : (DateTime?)ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string); 
                }
                // A DateTime is written as DMTF text via ToDmtfDateTime, so the getter above can
                // parse it again; assigning null clears the value.
                set { this.ManagementObject["InstallDate"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
            }        
        public string Manufacturer
            {
                get { return this.ManagementObject["Manufacturer"] as string; }
                set { this.ManagementObject["Manufacturer"] = value; }
            }        
        public string Model
            {
                get { return this.ManagementObject["Model"] as string; }
                set { this.ManagementObject["Model"] = value; }
            }        
        public string Name
            {
                get { return this.ManagementObject["Name"] as string; }
                set { this.ManagementObject["Name"] = value; }
            }        
        public string OtherIdentifyingInfo
            {
                get { return this.ManagementObject["OtherIdentifyingInfo"] as string; }
                set { this.ManagementObject["OtherIdentifyingInfo"] = value; }
            }        
        public string PartNumber
            {
                get { return this.ManagementObject["PartNumber"] as string; }
                set { this.ManagementObject["PartNumber"] = value; }
            }        
        public bool? PoweredOn
            {
                get { return this.ManagementObject["PoweredOn"] as bool?; }
                set { this.ManagementObject["PoweredOn"] = value; }
            }        
        public bool? Removable
            {
                get { return this.ManagementObject["Removable"] as bool?; }
                set { this.ManagementObject["Removable"] = value; }
            }        
        public bool? Replaceable
            {
                get { return this.ManagementObject["Replaceable"] as bool?; }
                set { this.ManagementObject["Replaceable"] = value; }
            }        
        public string SerialNumber
            {
                get { return this.ManagementObject["SerialNumber"] as string; }
                set { this.ManagementObject["SerialNumber"] = value; }
            }        
        public string SKU
            {
                get { return this.ManagementObject["SKU"] as string; }
                set { this.ManagementObject["SKU"] = value; }
            }        
        public string Status
            {
                get { return this.ManagementObject["Status"] as string; }
                set { this.ManagementObject["Status"] = value; }
            }        
        public string Tag
            {
                get { return this.ManagementObject["Tag"] as string; }
                set { this.ManagementObject["Tag"] = value; }
            }         
        public string Version
            {
                get { return this.ManagementObject["Version"] as string; }
                set { this.ManagementObject["Version"] = value; }
            }                 
        #endregion
    
        //---------------
        // Constructors
        //---------------
        public CIM_PhysicalMemory(ManagementObject obj)
            {
                // The constructor performs no null check; with a null obj every property accessor
                // throws NullReferenceException.
                this.ManagementObject = obj;
            }
           
        //---------------
        // Static Methods
        //---------------
        public static IList<CIM_PhysicalMemory> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
            {
                //wmi setup
                List<CIM_PhysicalMemory> retValue = new List<CIM_PhysicalMemory>();
                // The machine name forms the scope path directly: "." is the local host, and
                // "srv1" gives \\srv1\root\cimv2.
                ManagementScope scope = new ManagementScope(@"\\"+ computerName  + @"\root\cimv2");
                // Connecting first means connection or permission errors are thrown here, before
                // any query runs, and no list is returned.
                scope.Connect();

                //query
                string queryText = "select * from CIM_PhysicalMemory";
                //optional filter
                if (!string.IsNullOrEmpty(filter))
                {
                    // The filter is added as raw WQL after " where ". For example, "Capacity > 0"
                    // gives "select * from CIM_PhysicalMemory where Capacity > 0". A null or empty
                    // filter returns all instances.
                    queryText = queryText + " where " + filter;
                }
                ObjectQuery query = new ObjectQuery(queryText);

                //get the instances
                using (ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query))
                {
                // connectTimeout is the minutes argument of TimeSpan, so 20 means 20 minutes for
                // the search. It has no effect on Connect.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);                   

                // Disposal of the collection happens only after the loop below has moved each
                // object into the list.
                using (ManagementObjectCollection results = searcher.Get())
                {
                foreach (ManagementObject queryObj in results)
                    {
                        // One wrapper is created per returned instance, in enumeration order.
                        retValue.Add(new CIM_PhysicalMemory(queryObj));
                    }
                }
                }
                    
                    // The searcher and the collection are already disposed at this point; the list
                    // holds the wrapped objects and is empty, not null, when nothing matched.
                    return retValue;
            }
        } 
    } 
