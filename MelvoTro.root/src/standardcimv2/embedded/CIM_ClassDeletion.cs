/*
 * Wraps one WMI object of class CIM_ClassDeletion from the Root\StandardCimv2\embedded namespace
 * and exposes its properties as typed C# properties. Every getter reads the wrapped
 * ManagementObject by property name and every setter writes into that same object, so the wrapper
 * keeps no state of its own. Writes change only the in-memory object, because nothing here calls
 * Put. Instances come from GetInstances, which connects, runs a WQL select and wraps each result.
 */
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.standardcimv2.embedded
{
    public class CIM_ClassDeletion
    {
        /// <summary>
        /// The wrapped WMI object that every accessor reads and writes; it must be non-null before
        /// any property is used.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }

        /// <summary>
        /// Returned as plain object because the value is whatever WMI stores under ClassDefinition;
        /// callers must cast it themselves.
        /// </summary>
        public object ClassDefinition
        {
            get
            {
                return ManagementObject["ClassDefinition"];
            }
            set
            {
                ManagementObject["ClassDefinition"] = value;
            }
        }

        public string[] CorrelatedIndications
        {
            get
            {
                // The as cast yields null both when the property is null and when WMI stores it as
                // something other than a string array.
                return ManagementObject["CorrelatedIndications"] as string[];
            }
            set
            {
                ManagementObject["CorrelatedIndications"] = value;
            }
        }

        public string IndicationFilterName
        {
            get
            {
                return ManagementObject["IndicationFilterName"] as string;
            }
            set
            {
                ManagementObject["IndicationFilterName"] = value;
            }
        }

        public string IndicationIdentifier
        {
            get
            {
                return ManagementObject["IndicationIdentifier"] as string;
            }
            set
            {
                ManagementObject["IndicationIdentifier"] = value;
            }
        }

        public System.DateTime? IndicationTime
        {
            get
            {
                // The null check keeps a missing time away from the DMTF converter, so an absent
                // IndicationTime reads as null.
                if (ManagementObject["IndicationTime"] != null)
                {
                    return ManagementDateTimeConverter.ToDateTime(ManagementObject["IndicationTime"] as string);
                }
                else
                    return null;
            }
            set
            {
                ManagementObject["IndicationTime"] = value;
            }
        }

        public string OtherSeverity
        {
            get
            {
                return ManagementObject["OtherSeverity"] as string;
            }
            set
            {
                ManagementObject["OtherSeverity"] = value;
            }
        }

        public uint? PerceivedSeverity
        {
            get
            {
                // as uint? yields null when the value is boxed as any other numeric type, so a
                // value present in WMI can still read as null here.
                return ManagementObject["PerceivedSeverity"] as uint?;
            }
            set
            {
                ManagementObject["PerceivedSeverity"] = value;
            }
        }

        public string SequenceContext
        {
            get
            {
                return ManagementObject["SequenceContext"] as string;
            }
            set
            {
                ManagementObject["SequenceContext"] = value;
            }
        }

        public long? SequenceNumber
        {
            get
            {
                // Same rule as above: only a boxed long comes back; any other boxed type reads as
                // null.
                return ManagementObject["SequenceNumber"] as long?;
            }
            set
            {
                ManagementObject["SequenceNumber"] = value;
            }
        }

        /// <summary>
        /// Stores the object without checking it, so a null argument fails only later, at the first
        /// property access.
        /// </summary>
        public CIM_ClassDeletion(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        /// <summary>
        /// Connects to the namespace on computerName ('.' is the local machine), queries every
        /// CIM_ClassDeletion instance and wraps each one; the returned list is empty when nothing
        /// matches.
        /// </summary>
        public static IList<CIM_ClassDeletion> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<CIM_ClassDeletion> list = new List<CIM_ClassDeletion>();
            ManagementScope scope = new ManagementScope($@"\\{computerName}\Root\StandardCimv2\embedded");
            // Connecting before the query is built makes connection failures throw here rather
            // than during enumeration.
            scope.Connect();
            string queryStr = @"select * from CIM_ClassDeletion";
            if (!string.IsNullOrEmpty(filter))
            {
                // filter is appended verbatim as a WQL condition, e.g. "SequenceNumber > 5" gives
                // select * from CIM_ClassDeletion where SequenceNumber > 5.
                queryStr += @" where " + filter;
            }
            ObjectQuery query = new ObjectQuery(queryStr);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The TimeSpan arguments are hours, minutes and seconds, so connectTimeout counts
            // minutes: the default 20 gives the query a 20-minute timeout. It does not limit
            // scope.Connect above.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);
            // The full result set is enumerated here, so the list is complete before the method
            // returns.
            foreach (ManagementObject item in searcher.Get())
            {
                list.Add(new CIM_ClassDeletion(item));
            }
            return list;
        }
    }
}
