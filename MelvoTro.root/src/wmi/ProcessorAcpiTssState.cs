/*
 * Exposes one ProcessorAcpiTssState object from root\WMI. Control, FreqPercentage, Power, Status
 * and TransitionLatency are UInt32? values, and Reserved1 and Reserved2 are UInt64? values, each
 * read and written by name through the ManagementObject indexer. GetInstances connects to a
 * machine, selects the class with an optional WQL condition and wraps every result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    /// <summary cref="ProcessorAcpiTssState">ProcessorAcpiTssState Class</summary>
    public class ProcessorAcpiTssState
    {
        /// <summary>
        /// The <see cref="ManagementObject"/> instance.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary cref="ProcessorAcpiTssState.Control">ProcessorAcpiTssState.Control Property</summary>
        public UInt32? Control
        {
            get
            {
                // The as cast yields the number only for a value boxed as UInt32; null or any
                // other boxed type returns null.
                return (ManagementObject["Control"] as UInt32?);
            }
            set
            {
                ManagementObject["Control"] = value;
            }
        }
    
        /// <summary cref="ProcessorAcpiTssState.FreqPercentage">ProcessorAcpiTssState.FreqPercentage Property</summary>
        public UInt32? FreqPercentage
        {
            get
            {
                // FreqPercentage is returned as reported, without range checks, and the class does
                // not scale it or combine it with Power.
                return (ManagementObject["FreqPercentage"] as UInt32?);
            }
            set
            {
                ManagementObject["FreqPercentage"] = value;
            }
        }
    
        /// <summary cref="ProcessorAcpiTssState.Power">ProcessorAcpiTssState.Power Property</summary>
        public UInt32? Power
        {
            get
            {
                return (ManagementObject["Power"] as UInt32?);
            }
            set
            {
                ManagementObject["Power"] = value;
            }
        }
    
        /// <summary cref="ProcessorAcpiTssState.Reserved1">ProcessorAcpiTssState.Reserved1 Property</summary>
        public UInt64? Reserved1
        {
            get
            {
                // Reserved1 and Reserved2 need a UInt64 box; a UInt32 box would give null rather
                // than a widened value.
                return (ManagementObject["Reserved1"] as UInt64?);
            }
            set
            {
                // Writes stay on the local object, since nothing here calls Put.
                ManagementObject["Reserved1"] = value;
            }
        }
    
        /// <summary cref="ProcessorAcpiTssState.Reserved2">ProcessorAcpiTssState.Reserved2 Property</summary>
        public UInt64? Reserved2
        {
            get
            {
                return (ManagementObject["Reserved2"] as UInt64?);
            }
            set
            {
                ManagementObject["Reserved2"] = value;
            }
        }
    
        /// <summary cref="ProcessorAcpiTssState.Status">ProcessorAcpiTssState.Status Property</summary>
        public UInt32? Status
        {
            get
            {
                return (ManagementObject["Status"] as UInt32?);
            }
            set
            {
                ManagementObject["Status"] = value;
            }
        }
    
        /// <summary cref="ProcessorAcpiTssState.TransitionLatency">ProcessorAcpiTssState.TransitionLatency Property</summary>
        public UInt32? TransitionLatency
        {
            get
            {
                return (ManagementObject["TransitionLatency"] as UInt32?);
            }
            set
            {
                ManagementObject["TransitionLatency"] = value;
            }
        }
        
        /// <summary cref="ProcessorAcpiTssState.ProcessorAcpiTssState(ManagementObject)">ProcessorAcpiTssState Constructor</summary>
        public ProcessorAcpiTssState(ManagementObject obj)
        {
            // Stores obj by reference; a null obj fails only on first property use.
            ManagementObject = obj;
        }
        
        /// <summary cref="ProcessorAcpiTssState.GetInstances()">ProcessorAcpiTssState.GetInstances() Method</summary>
        public static IList<ProcessorAcpiTssState> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Returned empty, not null, when nothing matches.
            List<ProcessorAcpiTssState> collection = new List<ProcessorAcpiTssState>();
            
            // The default "." makes the path \\.\Root\WMI, the local machine.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connect throws at once if the host or namespace is unreachable.
            scope.Connect();
            
            string queryStr = "select * from ProcessorAcpiTssState";
            // A null or empty filter lists every instance; other text follows where verbatim, for
            // example Power > 0.
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += " where " + filter;
            }
            
            ObjectQuery query = new ObjectQuery(queryStr);
            
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // connectTimeout is in minutes: the default 20 gives 00:20:00 for the search.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); 
            // Each object from Get is wrapped once, in enumeration order.
            foreach (ManagementObject item in searcher.Get())
            {
                collection.Add(new ProcessorAcpiTssState(item));
            }
            
            return collection;
        }
    }
}
