/*
 * Wraps one WMI object from root\cimv2 as a CIM_InstDeletion record, whose typed properties read
 * and write the named values on that object each time they are accessed. Values that are absent,
 * or boxed as another type than the property declares, read as null, except PerceivedSeverity,
 * which is converted numerically, and IndicationTime, which is parsed from a DMTF date string.
 * GetInstances connects, queries every instance with an optional WQL condition, and wraps each
 * object found.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.cimv2
{
    public class CIM_InstDeletion
    {
        /// <summary>
        /// Indexed directly by every property, so it must be assigned a non-null object first.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        public string[] CorrelatedIndications
        {
            get { return ManagementObject["CorrelatedIndications"] != null ? ManagementObject["CorrelatedIndications"] as string[] : null; }
            set { ManagementObject["CorrelatedIndications"] = value; }
        }
        public string IndicationFilterName
        {
            get { return ManagementObject["IndicationFilterName"] != null ? ManagementObject["IndicationFilterName"] as string : null; }
            set { ManagementObject["IndicationFilterName"] = value; }
        }
        public string IndicationIdentifier
        {
            get { return ManagementObject["IndicationIdentifier"] != null ? ManagementObject["IndicationIdentifier"] as string : null; }
            set { ManagementObject["IndicationIdentifier"] = value; }
        }
        public DateTime? IndicationTime
        {
            // A non-null value is handed to ManagementDateTimeConverter.ToDateTime as a DMTF
            // datetime string. A missing value yields null without parsing.
            get { return ManagementObject["IndicationTime"] != null ? ManagementDateTimeConverter.ToDateTime(ManagementObject["IndicationTime"] as string) : (DateTime?)null; }
            set { ManagementObject["IndicationTime"] = value; }
        }
        public string OtherSeverity
        {
            get { return ManagementObject["OtherSeverity"] != null ? ManagementObject["OtherSeverity"] as string : null; }
            set { ManagementObject["OtherSeverity"] = value; }
        }
        public uint? PerceivedSeverity
        {
            // Convert.ToUInt32 takes any convertible value, so a stored byte 5 reads as 5. Values
            // outside the uint range, such as -1, throw OverflowException.
            get { return ManagementObject["PerceivedSeverity"] != null ? (uint?)Convert.ToUInt32(ManagementObject["PerceivedSeverity"]) : null; }
            set { ManagementObject["PerceivedSeverity"] = value; }
        }
        public string SequenceContext
        {
            get { return ManagementObject["SequenceContext"] != null ? ManagementObject["SequenceContext"] as string : null; }
            set { ManagementObject["SequenceContext"] = value; }
        }
        public long? SequenceNumber
        {
            // The as cast gives null when the stored value is not a boxed long.
            get { return ManagementObject["SequenceNumber"] != null ? ManagementObject["SequenceNumber"] as long? : null; }
            set { ManagementObject["SequenceNumber"] = value; }
        }
        public object SourceInstance
        {
            // No cast or null check: whatever object is stored comes back unchanged.
            get { return ManagementObject["SourceInstance"]; }
            set { ManagementObject["SourceInstance"] = value; }
        }
        public string SourceInstanceHost
        {
            get { return ManagementObject["SourceInstanceHost"] != null ? ManagementObject["SourceInstanceHost"] as string : null; }
            set { ManagementObject["SourceInstanceHost"] = value; }
        }
        public string SourceInstanceModelPath
        {
            get { return ManagementObject["SourceInstanceModelPath"] != null ? ManagementObject["SourceInstanceModelPath"] as string : null; }
            set { ManagementObject["SourceInstanceModelPath"] = value; }
        }
        public CIM_InstDeletion(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        /// <summary>
        /// Builds and returns a complete list, which is empty for no matches. Connection and query
        /// exceptions propagate to the caller.
        /// </summary>
        public static IList<CIM_InstDeletion> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var queryResults = new List<CIM_InstDeletion>();
            // "." is the default and addresses the local machine, giving \\.\root\cimv2.
            var scope = new System.Management.ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();
            var queryString = "select * from CIM_InstDeletion";
            if (!String.IsNullOrEmpty(filter)) {
                // The condition is appended verbatim after where, without the keyword. An empty or
                // null filter selects every instance.
                queryString += " where " + filter;
            }
            var query = new System.Management.ObjectQuery(queryString);
            // Disposal through using happens only after all results are wrapped into the list, and
            // also if enumeration throws.
            using (var searcher = new System.Management.ManagementObjectSearcher(scope, query))
            {
                // TimeSpan(0, connectTimeout, 0) counts minutes, so 20 gives twenty minutes. The
                // value applies to the query, not to the earlier Connect.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
                using (var results = searcher.Get())
                {
                    foreach (System.Management.ManagementObject result in results)
                    {
                        queryResults.Add(new CIM_InstDeletion(result));
                    }
                }
            }
            return queryResults;
        }
    }
}
