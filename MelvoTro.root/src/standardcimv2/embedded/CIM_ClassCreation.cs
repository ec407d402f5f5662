/*
 * Wraps CIM_ClassCreation instances from the Root\StandardCimv2\embedded WMI namespace.
 * GetInstances connects to the chosen machine, runs a WQL select with an optional where clause,
 * and passes each returned ManagementObject to the constructor. Each property then reads or writes
 * the value of the same name on that one wrapped object, so the class keeps no state of its own.
 */
using System;
using System.Management;
using System.Collections.Generic;

namespace MelvoTro.root.standardcimv2.embedded
{
    public class CIM_ClassCreation 
    {
        /// <summary>
        /// Every property reads and writes through this object. Reassigning it redirects all later
        /// reads and writes, and a null value makes any property access throw
        /// NullReferenceException.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
		
		public Object ClassDefinition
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
		        // The value is held as a DMTF datetime string and is parsed only when present, so
		        // an unset value reads as null rather than being passed to the converter.
		        if(ManagementObject["IndicationTime"] != null)
		        {
		            return ManagementDateTimeConverter.ToDateTime(ManagementObject["IndicationTime"] as String);
		        }
		        return null;
		    }
		    set
		    {
		        ManagementObject["IndicationTime"] = value;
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
		        return ManagementObject["PerceivedSeverity"] as UInt32?;
		    }
		    set
		    {
		        ManagementObject["PerceivedSeverity"] = value;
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

		public CIM_ClassCreation(ManagementObject obj)
        {
            ManagementObject = obj;
        }

        public static IList<CIM_ClassCreation> GetInstances(
            string computerName = ".",
            string filter = "",
            int connectTimeout = 20)
        {
            var instances = new List<CIM_ClassCreation>();

            var scope = new ManagementScope("\\\\" + computerName + "\\Root\\StandardCimv2\\embedded");
            scope.Connect();

            var q = "select * from CIM_ClassCreation";
            // A null or empty filter adds no where clause. Any other text is appended verbatim,
            // e.g. "SequenceNumber > 5" gives select * from CIM_ClassCreation where SequenceNumber
            // > 5.
            if(!string.IsNullOrEmpty(filter))
            {
                q += " where " + filter;
            }

            var query = new ObjectQuery(q);
            var searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout fills the minutes slot of TimeSpan, so the default 20 sets a
            // 20-minute search timeout.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            var queryCollection = searcher.Get();
            foreach(ManagementObject m in queryCollection)
            {
                instances.Add(new CIM_ClassCreation(m));
            }

            return instances;
        }
    }
}
