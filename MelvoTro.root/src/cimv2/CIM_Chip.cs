/*
 * Exposes WMI CIM_Chip instances from the root\cimv2 namespace as typed objects. GetInstances
 * connects to a machine, runs a WQL select with an optional where clause, and wraps each returned
 * ManagementObject in a CIM_Chip. Each property reads or writes one named value on that wrapped
 * object through its string indexer. The wrapper keeps no copy of any value, so every read shows
 * the object's current in-memory state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;


namespace MelvoTro.root.cimv2
{
    public class CIM_Chip
        {
            //------------------
            // General Properties
            //------------------
            public ManagementObject ManagementObject { get; set; }

    
        #region Inherited

        public string Caption
            {
                // The as cast returns null both when the property holds no value and when it is
                // boxed as a type other than string, so a null result cannot tell those two cases
                // apart.
                get { return this.ManagementObject["Caption"] as string; }
                // Assigning through the indexer changes only this in-memory object. Nothing in
                // this class calls Put, so the value reaches WMI only if a caller commits the
                // object.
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
        public uint? FormFactor
            {
                // The as cast does not convert numbers. A value boxed as ushort or int, rather
                // than uint, comes back as null instead of being widened.
                get { return this.ManagementObject["FormFactor"] as uint?; }
                set { this.ManagementObject["FormFactor"] = value; }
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
                    // WMI returns dates as DMTF text. A null property maps to null; otherwise
                    // ManagementDateTimeConverter.ToDateTime parses the string, and it throws if
                    // the text is not in DMTF form.
                    return (ManagementObject["InstallDate"] == null) ? null : (DateTime?)ManagementDateTimeConverter.ToDateTime(ManagementObject["InstallDate"] as string); 
                }
                set { this.ManagementObject["InstallDate"] = value; }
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
        public CIM_Chip(ManagementObject obj)
            {
                // obj is stored without a null check. Every property dereferences it, so a null
                // here makes each accessor throw NullReferenceException.
                this.ManagementObject = obj;
            }
           
        //---------------
        // Static Methods
        //---------------
        public static IList<CIM_Chip> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
            {
                //wmi setup
                List<CIM_Chip> retValue = new List<CIM_Chip>();
                // computerName is spliced directly into the scope path. The default "." gives
                // \\.\root\cimv2, the local machine, and "srv1" gives \\srv1\root\cimv2.
                ManagementScope scope = new ManagementScope(@"\\"+ computerName  + @"\root\cimv2");
                // Connect runs before the query is built and throws if the machine or namespace
                // cannot be reached. The exception propagates, so the caller gets no list at all
                // rather than a partial one.
                scope.Connect();

                //query
                string queryText = "select * from CIM_Chip";
                //optional filter
                if (!string.IsNullOrEmpty(filter))
                {
                    // The filter is appended verbatim as WQL. For example, "Name = 'x'" yields
                    // "select * from CIM_Chip where Name = 'x'". Text that is not a valid
                    // where-clause body makes the search fail when it runs.
                    queryText = queryText + " where " + filter;
                }
                ObjectQuery query = new ObjectQuery(queryText);

                //get the instances
                ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
                // The TimeSpan arguments are hours, minutes and seconds, so connectTimeout counts
                // minutes; the default of 20 means a 20-minute limit. The limit applies to the
                // search only, because Connect has already finished.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);                   

                // Each result object is wrapped as it is, in the order the searcher yields it. No
                // matches give an empty list, never null.
                foreach (ManagementObject queryObj in searcher.Get())
                    {
                        retValue.Add(new CIM_Chip(queryObj));
                    }
                    
                    return retValue;
            }
        } 
    } 
