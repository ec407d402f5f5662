/*
 * Exposes CIM_InstModification instances from the Root\StandardCimv2\embedded WMI namespace as
 * typed objects. GetInstances connects to the namespace on the chosen machine, runs a WQL select
 * narrowed by an optional where clause, wraps each result, and then disposes the searcher and
 * collection. Properties read and write the matching named values on the wrapped ManagementObject,
 * converting IndicationTime to and from DMTF strings and handing the before and after instance
 * values back uncast.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.standardcimv2.embedded
{
    public class CIM_InstModification 
    {
        /// <summary>
        /// Each accessor indexes this object by property name, so it must be set before any
        /// property is touched.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
		
		public String[] CorrelatedIndications
		{
		    get
		    {
		        return ManagementObject["CorrelatedIndications"] as String[];
		    }
		    set
		    {
		        ManagementObject["CorrelatedIndications"] = value;
		    }
		}

		public String IndicationFilterName
		{
		    get
		    {
		        return ManagementObject["IndicationFilterName"] as String;
		    }
		    set
		    {
		        ManagementObject["IndicationFilterName"] = value;
		    }
		}

		public String IndicationIdentifier
		{
		    get
		    {
		        return ManagementObject["IndicationIdentifier"] as String;
		    }
		    set
		    {
		        ManagementObject["IndicationIdentifier"] = value;
		    }
		}

		public DateTime? IndicationTime
		{
		    get
		    {
		        if(ManagementObject["IndicationTime"] != null)
		        {
		            // Conversion runs only for a non-null value, so an unset time reads as null.
		            return ManagementDateTimeConverter.ToDateTime(ManagementObject["IndicationTime"] as String);
		        }
		        return null;
		    }
		    set
		    {
		        // Writes the DMTF string form, which matches what the getter parses. A null
		        // assignment stores null.
		        ManagementObject["IndicationTime"] = value.HasValue ? ManagementDateTimeConverter.ToDmtfDateTime(value.Value) : null;
		    }
		}

		public String OtherSeverity
		{
		    get
		    {
		        return ManagementObject["OtherSeverity"] as String;
		    }
		    set
		    {
		        ManagementObject["OtherSeverity"] = value;
		    }
		}

		public UInt32? PerceivedSeverity
		{
		    get
		    {
		        // A boxed value of any type other than UInt32 reads as null.
		        return ManagementObject["PerceivedSeverity"] as UInt32?;
		    }
		    set
		    {
		        ManagementObject["PerceivedSeverity"] = value;
		    }
		}

		public Object PreviousInstance
		{
		    get
		    {
		        // PreviousInstance and SourceInstance are both returned as raw stored values, so
		        // the caller must know their runtime type to compare them.
		        return ManagementObject["PreviousInstance"];
		    }
		    set
		    {
		        ManagementObject["PreviousInstance"] = value;
		    }
		}

		public String SequenceContext
		{
		    get
		    {
		        return ManagementObject["SequenceContext"] as String;
		    }
		    set
		    {
		        ManagementObject["SequenceContext"] = value;
		    }
		}

		public Int64? SequenceNumber
		{
		    get
		    {
		        return ManagementObject["SequenceNumber"] as Int64?;
		    }
		    set
		    {
		        ManagementObject["SequenceNumber"] = value;
		    }
		}

		public Object SourceInstance
		{
		    get
		    {
		        return ManagementObject["SourceInstance"];
		    }
		    set
		    {
		        ManagementObject["SourceInstance"] = value;
		    }
		}

		public String SourceInstanceHost
		{
		    get
		    {
		        return ManagementObject["SourceInstanceHost"] as String;
		    }
		    set
		    {
		        ManagementObject["SourceInstanceHost"] = value;
		    }
		}

		public String SourceInstanceModelPath
		{
		    get
		    {
		        return ManagementObject["SourceInstanceModelPath"] as String;
		    }
		    set
		    {
		        ManagementObject["SourceInstanceModelPath"] = value;
		    }
		}

		public CIM_InstModification(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<CIM_InstModification> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            var instances = new List<CIM_InstModification>();

            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\StandardCimv2\\embedded");
            // Connect runs first, so an unreachable computerName or namespace throws before the
            // query is built.
            scope.Connect();

            var q = "select * from CIM_InstModification";
            // A null or empty filter gives plain select * from CIM_InstModification. Otherwise "
            // where " is appended, followed by the filter text exactly as given.
            if(!string.IsNullOrEmpty(filter))
            {
                q += " where " + filter;
            }

            var query = new ObjectQuery(q);
            using (var searcher = new ManagementObjectSearcher(scope, query))
            {
                // connectTimeout is given in the minutes position of TimeSpan, so 20 means a
                // 20-minute limit.
                searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

                using (var queryCollection = searcher.Get())
                {
                    // The foreach casts each item to ManagementObject and wraps it before the
                    // collection is disposed.
                    foreach(ManagementObject m in queryCollection)
                    {
                        instances.Add(new CIM_InstModification(m));
                    }
                }
            }

            return instances;
        }
    }
}
