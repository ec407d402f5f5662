/*
 * Gives typed access to CIM_InstModification indication objects, which carry both the changed
 * instance and its earlier state, and loads them from Root\WMI on a chosen machine. GetInstances
 * connects, runs a select over the class with an optional WQL condition, and wraps each result
 * while the searcher and result collection are held in using blocks. Properties read and write the
 * wrapped object by name; the indication time is converted between DateTime and DMTF text in both
 * directions.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    public class CIM_InstModification
    {
        /// <summary>
        /// Every property depends on this object being set first.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        public string[] CorrelatedIndications
        {
            get { return ManagementObject["CorrelatedIndications"] as string[]; }
			set { ManagementObject["CorrelatedIndications"] = value; }
        }


        public string IndicationFilterName
        {
            get { return ManagementObject["IndicationFilterName"] as string; }
			set { ManagementObject["IndicationFilterName"] = value; }
        }


        public string IndicationIdentifier
        {
            get { return ManagementObject["IndicationIdentifier"] as string; }
			set { ManagementObject["IndicationIdentifier"] = value; }
        }


        public DateTime? IndicationTime
        {
            // Parses the stored DMTF string into a DateTime; an unset property yields null.
            get { return (ManagementObject["IndicationTime"] != null) ? ManagementDateTimeConverter.ToDateTime(ManagementObject["IndicationTime"] as string) : (DateTime?)null; }
			// A value is written back in DMTF text form through ToDmtfDateTime, and null clears
			// the property, so reads and writes use the same format.
			set { ManagementObject["IndicationTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null; }
        }


        public string OtherSeverity
        {
            get { return ManagementObject["OtherSeverity"] as string; }
			set { ManagementObject["OtherSeverity"] = value; }
        }


        public UInt32? PerceivedSeverity
        {
            get { return ManagementObject["PerceivedSeverity"] as UInt32?; }
			set { ManagementObject["PerceivedSeverity"] = value; }
        }


        /// <summary>
        /// Returned uncast as the object WMI supplies; the caller decides its type.
        /// </summary>
        public object PreviousInstance
        {
            get { return ManagementObject["PreviousInstance"]; }
			set { ManagementObject["PreviousInstance"] = value; }
        }


        public string SequenceContext
        {
            get { return ManagementObject["SequenceContext"] as string; }
			set { ManagementObject["SequenceContext"] = value; }
        }


        /// <summary>
        /// Reads as null unless WMI boxed the value as Int64.
        /// </summary>
        public Int64? SequenceNumber
        {
            get { return ManagementObject["SequenceNumber"] as Int64?; }
			set { ManagementObject["SequenceNumber"] = value; }
        }


        public object SourceInstance
        {
            get { return ManagementObject["SourceInstance"]; }
			set { ManagementObject["SourceInstance"] = value; }
        }


        public string SourceInstanceHost
        {
            get { return ManagementObject["SourceInstanceHost"] as string; }
			set { ManagementObject["SourceInstanceHost"] = value; }
        }


        public string SourceInstanceModelPath
        {
            get { return ManagementObject["SourceInstanceModelPath"] as string; }
			set { ManagementObject["SourceInstanceModelPath"] = value; }
        }




        /// <summary>
        /// Holds the given object by reference without checking its class.
        /// </summary>
        public CIM_InstModification(ManagementObject obj) {
            ManagementObject = obj;
        }


        /// <summary>
        /// Defaults target the local machine, all instances, and a 20-minute query limit; an empty
        /// list means no match.
        /// </summary>
        public static IList<CIM_InstModification> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var managementObjectList = new List<CIM_InstModification>();
            var managementScope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connection and access failures surface here, before the query runs.
            managementScope.Connect(); 
            var queryString = "select * from CIM_InstModification";
            if (!string.IsNullOrEmpty(filter))
            {
                // The filter is added as WQL text without change, for example "select * from
                // CIM_InstModification where SequenceNumber > 10".
                queryString += " where " + filter;
            }

            var objectQuery = new ObjectQuery(queryString);
            // The searcher is disposed when this block ends, after all results have been wrapped.
            using (var managementObjectSearcher = new ManagementObjectSearcher(managementScope, objectQuery))
            {
                // Counted in minutes: the default 20 becomes a 20-minute limit on the query.
                managementObjectSearcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); 
                
                // The collection is disposed at the end of this block; every result has already
                // been wrapped and added to the list by then.
                using (var managementObjectCollection = managementObjectSearcher.Get())
                {
                    foreach(ManagementObject managementObject in managementObjectCollection)
                    {
                        managementObjectList.Add(new CIM_InstModification(managementObject));
                    }
                }
            }

            return managementObjectList;
        }
    }
}
