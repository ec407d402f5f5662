/*
 * Wraps one WMI instance of the formatted RemoteFX network counter class from root\cimv2 and
 * exposes each counter as a typed nullable property. Every property reads or writes the wrapped
 * ManagementObject through its string indexer, keyed by the exact WMI property name, so the
 * wrapper's whole state is that one reference. The static GetInstances connects to a machine's
 * root\cimv2 namespace, runs a WQL select with an optional caller-supplied where clause, and wraps
 * each returned object in a new instance. A wrapper built directly with the constructor must be
 * given a non-null object before any property is touched.
 */
namespace MelvoTro.root.cimv2
{
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using System.Management;
    
    
    // Functions related to the class
    public class Win32_PerfFormattedData_Counters_RemoteFXNetwork
    {
        /// <summary>
        /// This is the backing store for every property below. It is public and settable, so
        /// replacing it sends all later reads and writes to another WMI object. If it is null, any
        /// property access throws NullReferenceException.
        /// </summary>
        public System.Management.ManagementObject ManagementObject { get; set; }
        
        /// <summary>
        /// The getter casts with as to uint?, so a missing value, a null value or a value boxed as
        /// any type other than uint comes back as null instead of throwing. Callers must handle
        /// null for every numeric counter here and must not read it as zero.
        /// </summary>
        public System.Nullable<uint> BaseTCPRTT
        {
            get
            {
                return ManagementObject["BaseTCPRTT"] as System.Nullable<uint>;
            }
            set
            {
                // The assignment changes only the value held in the wrapped ManagementObject.
                // Nothing in this class sends the change back to WMI.
                ManagementObject["BaseTCPRTT"] = value;
            }
        }
        
        public System.Nullable<uint> BaseUDPRTT
        {
            get
            {
                return ManagementObject["BaseUDPRTT"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["BaseUDPRTT"] = value;
            }
        }
        
        /// <summary>
        /// String properties use as string, so an absent value or a non-string value reads as null
        /// rather than throwing.
        /// </summary>
        public string Caption
        {
            get
            {
                return ManagementObject["Caption"] as string;
            }
            set
            {
                ManagementObject["Caption"] = value;
            }
        }
        
        public System.Nullable<uint> CurrentTCPBandwidth
        {
            get
            {
                return ManagementObject["CurrentTCPBandwidth"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["CurrentTCPBandwidth"] = value;
            }
        }
        
        public System.Nullable<uint> CurrentTCPRTT
        {
            get
            {
                return ManagementObject["CurrentTCPRTT"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["CurrentTCPRTT"] = value;
            }
        }
        
        public System.Nullable<uint> CurrentUDPBandwidth
        {
            get
            {
                return ManagementObject["CurrentUDPBandwidth"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["CurrentUDPBandwidth"] = value;
            }
        }
        
        public System.Nullable<uint> CurrentUDPRTT
        {
            get
            {
                return ManagementObject["CurrentUDPRTT"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["CurrentUDPRTT"] = value;
            }
        }
        
        public string Description
        {
            get
            {
                return ManagementObject["Description"] as string;
            }
            set
            {
                ManagementObject["Description"] = value;
            }
        }
        
        /// <summary>
        /// The key string must match the WMI property name exactly, because it is passed straight
        /// to the indexer. The C# property name can change, but the string must not.
        /// </summary>
        public System.Nullable<uint> FECRate
        {
            get
            {
                return ManagementObject["FECRate"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["FECRate"] = value;
            }
        }
        
        /// <summary>
        /// The Frequency_* and Timestamp_* members are 64-bit, unlike the 32-bit counters. Their
        /// as-casts target ulong, so they read as null if WMI boxes them as any other integer type.
        /// </summary>
        public System.Nullable<ulong> Frequency_Object
        {
            get
            {
                return ManagementObject["Frequency_Object"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["Frequency_Object"] = value;
            }
        }
        
        public System.Nullable<ulong> Frequency_PerfTime
        {
            get
            {
                return ManagementObject["Frequency_PerfTime"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["Frequency_PerfTime"] = value;
            }
        }
        
        public System.Nullable<ulong> Frequency_Sys100NS
        {
            get
            {
                return ManagementObject["Frequency_Sys100NS"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["Frequency_Sys100NS"] = value;
            }
        }
        
        /// <summary>
        /// Unlike the raw RemoteFXNetwork class below, this formatted class has no LossRate_Base,
        /// FECRate_Base or RetransmissionRate_Base companion. The value read here is the whole
        /// figure this wrapper offers.
        /// </summary>
        public System.Nullable<uint> LossRate
        {
            get
            {
                return ManagementObject["LossRate"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["LossRate"] = value;
            }
        }
        
        /// <summary>
        /// A GetInstances filter such as Name = 'x' is matched against this WMI property.
        /// </summary>
        public string Name
        {
            get
            {
                return ManagementObject["Name"] as string;
            }
            set
            {
                ManagementObject["Name"] = value;
            }
        }
        
        public System.Nullable<uint> RetransmissionRate
        {
            get
            {
                return ManagementObject["RetransmissionRate"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["RetransmissionRate"] = value;
            }
        }
        
        /// <summary>
        /// SentRateP0 through SentRateP3 are independent reads. Nothing here sums them or relates
        /// them to TotalSentRate.
        /// </summary>
        public System.Nullable<uint> SentRateP0
        {
            get
            {
                return ManagementObject["SentRateP0"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["SentRateP0"] = value;
            }
        }
        
        public System.Nullable<uint> SentRateP1
        {
            get
            {
                return ManagementObject["SentRateP1"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["SentRateP1"] = value;
            }
        }
        
        public System.Nullable<uint> SentRateP2
        {
            get
            {
                return ManagementObject["SentRateP2"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["SentRateP2"] = value;
            }
        }
        
        public System.Nullable<uint> SentRateP3
        {
            get
            {
                return ManagementObject["SentRateP3"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["SentRateP3"] = value;
            }
        }
        
        public System.Nullable<uint> TCPReceivedRate
        {
            get
            {
                return ManagementObject["TCPReceivedRate"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["TCPReceivedRate"] = value;
            }
        }
        
        public System.Nullable<uint> TCPSentRate
        {
            get
            {
                return ManagementObject["TCPSentRate"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["TCPSentRate"] = value;
            }
        }
        
        /// <summary>
        /// Values come from the sample held in the wrapped object, and this class never re-queries.
        /// A newer sample needs another GetInstances call.
        /// </summary>
        public System.Nullable<ulong> Timestamp_Object
        {
            get
            {
                return ManagementObject["Timestamp_Object"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["Timestamp_Object"] = value;
            }
        }
        
        public System.Nullable<ulong> Timestamp_PerfTime
        {
            get
            {
                return ManagementObject["Timestamp_PerfTime"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["Timestamp_PerfTime"] = value;
            }
        }
        
        public System.Nullable<ulong> Timestamp_Sys100NS
        {
            get
            {
                return ManagementObject["Timestamp_Sys100NS"] as System.Nullable<ulong>;
            }
            set
            {
                ManagementObject["Timestamp_Sys100NS"] = value;
            }
        }
        
        public System.Nullable<uint> TotalReceivedRate
        {
            get
            {
                return ManagementObject["TotalReceivedRate"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["TotalReceivedRate"] = value;
            }
        }
        
        public System.Nullable<uint> TotalSentRate
        {
            get
            {
                return ManagementObject["TotalSentRate"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["TotalSentRate"] = value;
            }
        }
        
        public System.Nullable<uint> UDPPacketsReceivedPersec
        {
            get
            {
                return ManagementObject["UDPPacketsReceivedPersec"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["UDPPacketsReceivedPersec"] = value;
            }
        }
        
        public System.Nullable<uint> UDPPacketsSentPersec
        {
            get
            {
                return ManagementObject["UDPPacketsSentPersec"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["UDPPacketsSentPersec"] = value;
            }
        }
        
        public System.Nullable<uint> UDPReceivedRate
        {
            get
            {
                return ManagementObject["UDPReceivedRate"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["UDPReceivedRate"] = value;
            }
        }
        
        public System.Nullable<uint> UDPSentRate
        {
            get
            {
                return ManagementObject["UDPSentRate"] as System.Nullable<uint>;
            }
            set
            {
                ManagementObject["UDPSentRate"] = value;
            }
        }
        
        /// <summary>
        /// The constructor stores the reference without copying or checking it. A null obj is
        /// accepted here and fails only at the first property access.
        /// </summary>
        public Win32_PerfFormattedData_Counters_RemoteFXNetwork(System.Management.ManagementObject obj)
        {
            ManagementObject = obj;
        }
        
        // Enumerates all the subobjects in the WMI system
public static IList<Win32_PerfFormattedData_Counters_RemoteFXNetwork> GetInstances(string computerName = ".", string filter = "", int connectTimeout= 20)
        {
            // Results accumulate in this list, so a query with no matches returns an empty list,
            // never null.
            var ret_collection = new List<Win32_PerfFormattedData_Counters_RemoteFXNetwork>();
            // The path is built by plain concatenation. The default "." gives \\.\root\cimv2 on
            // the local machine, while "srv1" gives \\srv1\root\cimv2.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\root\cimv2");
            // Connecting first means an unreachable host or a refused connection throws here,
            // before the query is built, and the exception leaves the method.
            scope.Connect();
            string strQuery = "select * from Win32_PerfFormattedData_Counters_RemoteFXNetwork";
            // A non-empty filter is appended after where unchanged, so "Name = 'A'" yields select
            // * from Win32_PerfFormattedData_Counters_RemoteFXNetwork where Name = 'A'. A null or
            // empty filter leaves the query unfiltered. Callers must supply valid WQL, including
            // the quotes.
            if(!String.IsNullOrEmpty(filter))
                strQuery += " where "+filter;
            ObjectQuery q = new ObjectQuery(strQuery);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, q);
            // TimeSpan(0, connectTimeout, 0) takes hours, minutes and seconds, so the default 20
            // becomes a 20-minute timeout. It applies to the query, not to Connect, which has
            // already run.
            searcher.Options.Timeout = new System.TimeSpan(0, connectTimeout, 0);

            // The searcher and the result collection are disposed when this block ends, even if
            // wrapping throws. The ManagementObject instances handed to the wrappers are not
            // disposed here.
            using (searcher)
            using (ManagementObjectCollection results = searcher.Get())
            {
                // Wrappers are added in the order the enumeration yields them. Each wrapper holds
                // the very object the enumerator produced.
                foreach(ManagementObject m in results)
                {
                    var o = new Win32_PerfFormattedData_Counters_RemoteFXNetwork(m);
                    ret_collection.Add(o);
                }
            }
            return ret_collection;
        }
    }
}
