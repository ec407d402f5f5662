/*
 * Wraps one ProcessorAcpiXpssState instance from Root\WMI, exposing its values as nullable uint
 * and ulong properties. GetInstances connects to the named computer, runs a select over the class
 * with an optional where clause, and wraps each result through the constructor. Each getter casts
 * the indexer value to the declared type, and each setter writes back into the same in-memory
 * object without saving it to WMI.
 */
using System;
using System.Management;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace MelvoTro.root.wmi
{
	// ProcessorAcpiXpssState
    public class ProcessorAcpiXpssState
    {
		public System.Management.ManagementObject ManagementObject { get; set; }
		
        public uint? BmLatency
        {
            get
            {				
                return ManagementObject["BmLatency"] as uint?;	
            }
			set
            {
                ManagementObject["BmLatency"] = value;
            }
        }

        public ulong? Control
        {
            get
            {				
                // The as-cast to ulong? succeeds only for a boxed ulong, and a value boxed as any
                // other numeric type reads as null.
                return ManagementObject["Control"] as ulong?;	
            }
			set
            {
                ManagementObject["Control"] = value;
            }
        }

        public ulong? ControlMask
        {
            get
            {				
                // ControlMask and StatusMask are returned as stored. No masking against Control or
                // Status is applied anywhere here.
                return ManagementObject["ControlMask"] as ulong?;	
            }
			set
            {
                ManagementObject["ControlMask"] = value;
            }
        }

        public uint? Frequency
        {
            get
            {				
                return ManagementObject["Frequency"] as uint?;	
            }
			set
            {
                ManagementObject["Frequency"] = value;
            }
        }

        public uint? Latency
        {
            get
            {				
                return ManagementObject["Latency"] as uint?;	
            }
			set
            {
                ManagementObject["Latency"] = value;
            }
        }

        public uint? Power
        {
            get
            {				
                return ManagementObject["Power"] as uint?;	
            }
			set
            {
                ManagementObject["Power"] = value;
            }
        }

        public ulong? Status
        {
            get
            {				
                return ManagementObject["Status"] as ulong?;	
            }
			set
            {
                ManagementObject["Status"] = value;
            }
        }

        public ulong? StatusMask
        {
            get
            {				
                return ManagementObject["StatusMask"] as ulong?;	
            }
			set
            {
                ManagementObject["StatusMask"] = value;
            }
        }
		
		public ProcessorAcpiXpssState(System.Management.ManagementObject obj)
		{
			// Only the reference is stored, and no query or validation happens until a property is
			// read.
			ManagementObject = obj;
		}
		/// <summary>
		/// Returns a list of all ProcessorAcpiXpssState instances.
		/// </summary>
		/// <param name="computerName">Target computer name. The default value is the current computer.</param>
		/// <param name="filter">WMI query filter. For example 'PropertyName = PropertyValue'.</param>
		/// <param name="connectTimeout">Query timeout in minutes. The default is 20 minutes.</param>
		/// <returns></returns>
		public static IList<ProcessorAcpiXpssState> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
		{
			List<ProcessorAcpiXpssState> list = new List<ProcessorAcpiXpssState>();
			var path = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
			// Connect uses the scope's default options, and it is not covered by the searcher
			// timeout set below.
			path.Connect();

			string wql = "select * from ProcessorAcpiXpssState";
			if (!string.IsNullOrEmpty(filter))
			{
				// For example, the filter "Frequency > 1000" gives "select * from
				// ProcessorAcpiXpssState where Frequency > 1000", with the text inserted
				// unchanged.
				wql += " where " + filter;
			}

			var query = new ObjectQuery(wql);
			var searcher = new ManagementObjectSearcher(path, query);
			searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

			foreach (ManagementObject obj in searcher.Get())
			{
				list.Add(new ProcessorAcpiXpssState(obj));
			}
			// The list keeps the order Get produced, and it is empty rather than null when nothing
			// matches.
			return list;
		}
	}
}
