/*
 * Wraps WMI CIM_Indication objects from root\cimv2, whose properties describe an indication's
 * identity, timing, severity and sequence. Each member reads or writes the held ManagementObject,
 * and GetInstances queries a machine and wraps every match.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.Collections.Generic;
    using System.Management;
    using System.Management.Instrumentation;
    
    public class CIM_Indication
    {
        /// <summary>
        /// Must be non-null before any property is used, because the constructor assigns it without
        /// a check.
        /// </summary>
        public ManagementObject ManagementObject {get; set;}
        public string[] CorrelatedIndications { get { return ManagementObject["CorrelatedIndications"] as string[]; } set { ManagementObject["CorrelatedIndications"] = value; } }
        public string IndicationFilterName { get { return ManagementObject["IndicationFilterName"] as string; } set { ManagementObject["IndicationFilterName"] = value; } }
        public string IndicationIdentifier { get { return ManagementObject["IndicationIdentifier"] as string; } set { ManagementObject["IndicationIdentifier"] = value; } }
        /// <summary>
        /// The converter is handed only a non-null value, and the DMTF string becomes a DateTime in
        /// local time.
        /// </summary>
        public Nullable<System.DateTime> IndicationTime { get { return ManagementObject["IndicationTime"] != null ? ManagementDateTimeConverter.ToDateTime(ManagementObject["IndicationTime"] as string) : (Nullable<System.DateTime>)null; } set { ManagementObject["IndicationTime"] = value; } }
        public string OtherSeverity { get { return ManagementObject["OtherSeverity"] as string; } set { ManagementObject["OtherSeverity"] = value; } }
        public Nullable<System.UInt32> PerceivedSeverity { get { return ManagementObject["PerceivedSeverity"] as Nullable<System.UInt32>; } set { ManagementObject["PerceivedSeverity"] = value; } }
        public string SequenceContext { get { return ManagementObject["SequenceContext"] as string; } set { ManagementObject["SequenceContext"] = value; } }
        /// <summary>
        /// As with PerceivedSeverity, the as-cast yields null for an absent value or for any type
        /// other than the exact boxed one.
        /// </summary>
        public Nullable<System.Int64> SequenceNumber { get { return ManagementObject["SequenceNumber"] as Nullable<System.Int64>; } set { ManagementObject["SequenceNumber"] = value; } }

        public CIM_Indication(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<CIM_Indication> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var list = new List<CIM_Indication>();
            var scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            scope.Connect();

            var queryString = "select * from CIM_Indication";
            if (!String.IsNullOrEmpty(filter))
            {
                // A null or empty filter leaves the plain select-all query, and anything else
                // follows " where " unchanged.
                queryString += " where " + filter;
            }

            ObjectQuery query = new ObjectQuery(queryString);

            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            // The collection from Get and the searcher are left undisposed, and the list holds one
            // wrapper per returned object.
            foreach (ManagementObject mo in searcher.Get())
            {
                list.Add(new CIM_Indication(mo));
            }
            return list;
        }
    }
}
