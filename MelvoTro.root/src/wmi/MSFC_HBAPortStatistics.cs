/*
 * Exposes one MSFC_HBAPortStatistics object from root\WMI as fifteen nullable Int64 values, from
 * DumpedFrames to TxWords, each read and written by name through the ManagementObject indexer.
 * GetInstances connects to a machine, selects the class with an optional WQL condition and wraps
 * each result. Nothing in the class queries again after that, so callers who want newer counts
 * call GetInstances again and get fresh wrappers.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    /// <summary cref="MSFC_HBAPortStatistics">MSFC_HBAPortStatistics Class</summary>
    public class MSFC_HBAPortStatistics
    {
        /// <summary>
        /// The <see cref="ManagementObject"/> instance.
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        
        /// <summary cref="MSFC_HBAPortStatistics.DumpedFrames">MSFC_HBAPortStatistics.DumpedFrames Property</summary>
        public System.Int64? DumpedFrames
        {
            get
            {
                // Every property here casts to Int64?: a value boxed as Int64 comes back as its
                // number, while null or any other boxed type, including UInt64, gives null.
                return (ManagementObject["DumpedFrames"] as System.Int64?);
            }
            set
            {
                // Assignment only alters the local object; no Put call follows, so values are not
                // written back to the provider by this class.
                ManagementObject["DumpedFrames"] = value;
            }
        }
    
        /// <summary cref="MSFC_HBAPortStatistics.ErrorFrames">MSFC_HBAPortStatistics.ErrorFrames Property</summary>
        public System.Int64? ErrorFrames
        {
            get
            {
                return (ManagementObject["ErrorFrames"] as System.Int64?);
            }
            set
            {
                ManagementObject["ErrorFrames"] = value;
            }
        }
    
        /// <summary cref="MSFC_HBAPortStatistics.InvalidCRCCount">MSFC_HBAPortStatistics.InvalidCRCCount Property</summary>
        public System.Int64? InvalidCRCCount
        {
            get
            {
                return (ManagementObject["InvalidCRCCount"] as System.Int64?);
            }
            set
            {
                ManagementObject["InvalidCRCCount"] = value;
            }
        }
    
        /// <summary cref="MSFC_HBAPortStatistics.InvalidTxWordCount">MSFC_HBAPortStatistics.InvalidTxWordCount Property</summary>
        public System.Int64? InvalidTxWordCount
        {
            get
            {
                return (ManagementObject["InvalidTxWordCount"] as System.Int64?);
            }
            set
            {
                ManagementObject["InvalidTxWordCount"] = value;
            }
        }
    
        /// <summary cref="MSFC_HBAPortStatistics.LinkFailureCount">MSFC_HBAPortStatistics.LinkFailureCount Property</summary>
        public System.Int64? LinkFailureCount
        {
            get
            {
                return (ManagementObject["LinkFailureCount"] as System.Int64?);
            }
            set
            {
                ManagementObject["LinkFailureCount"] = value;
            }
        }
    
        /// <summary cref="MSFC_HBAPortStatistics.LIPCount">MSFC_HBAPortStatistics.LIPCount Property</summary>
        public System.Int64? LIPCount
        {
            get
            {
                return (ManagementObject["LIPCount"] as System.Int64?);
            }
            set
            {
                ManagementObject["LIPCount"] = value;
            }
        }
    
        /// <summary cref="MSFC_HBAPortStatistics.LossOfSignalCount">MSFC_HBAPortStatistics.LossOfSignalCount Property</summary>
        public System.Int64? LossOfSignalCount
        {
            get
            {
                return (ManagementObject["LossOfSignalCount"] as System.Int64?);
            }
            set
            {
                ManagementObject["LossOfSignalCount"] = value;
            }
        }
    
        /// <summary cref="MSFC_HBAPortStatistics.LossOfSyncCount">MSFC_HBAPortStatistics.LossOfSyncCount Property</summary>
        public System.Int64? LossOfSyncCount
        {
            get
            {
                return (ManagementObject["LossOfSyncCount"] as System.Int64?);
            }
            set
            {
                ManagementObject["LossOfSyncCount"] = value;
            }
        }
    
        /// <summary cref="MSFC_HBAPortStatistics.NOSCount">MSFC_HBAPortStatistics.NOSCount Property</summary>
        public System.Int64? NOSCount
        {
            get
            {
                return (ManagementObject["NOSCount"] as System.Int64?);
            }
            set
            {
                ManagementObject["NOSCount"] = value;
            }
        }
    
        /// <summary cref="MSFC_HBAPortStatistics.PrimitiveSeqProtocolErrCount">MSFC_HBAPortStatistics.PrimitiveSeqProtocolErrCount Property</summary>
        public System.Int64? PrimitiveSeqProtocolErrCount
        {
            get
            {
                return (ManagementObject["PrimitiveSeqProtocolErrCount"] as System.Int64?);
            }
            set
            {
                ManagementObject["PrimitiveSeqProtocolErrCount"] = value;
            }
        }
    
        /// <summary cref="MSFC_HBAPortStatistics.RxFrames">MSFC_HBAPortStatistics.RxFrames Property</summary>
        public System.Int64? RxFrames
        {
            get
            {
                // A null RxFrames can mean an absent value or a type mismatch, so treat it as
                // unknown, not as zero.
                return (ManagementObject["RxFrames"] as System.Int64?);
            }
            set
            {
                ManagementObject["RxFrames"] = value;
            }
        }
    
        /// <summary cref="MSFC_HBAPortStatistics.RxWords">MSFC_HBAPortStatistics.RxWords Property</summary>
        public System.Int64? RxWords
        {
            get
            {
                return (ManagementObject["RxWords"] as System.Int64?);
            }
            set
            {
                ManagementObject["RxWords"] = value;
            }
        }
    
        /// <summary cref="MSFC_HBAPortStatistics.SecondsSinceLastReset">MSFC_HBAPortStatistics.SecondsSinceLastReset Property</summary>
        public System.Int64? SecondsSinceLastReset
        {
            get
            {
                // SecondsSinceLastReset follows the same Int64? pattern. The class does no
                // arithmetic with it, so any rate is left to the caller: 6000 RxFrames over 60
                // seconds is 100 frames per second.
                return (ManagementObject["SecondsSinceLastReset"] as System.Int64?);
            }
            set
            {
                ManagementObject["SecondsSinceLastReset"] = value;
            }
        }
    
        /// <summary cref="MSFC_HBAPortStatistics.TxFrames">MSFC_HBAPortStatistics.TxFrames Property</summary>
        public System.Int64? TxFrames
        {
            get
            {
                return (ManagementObject["TxFrames"] as System.Int64?);
            }
            set
            {
                ManagementObject["TxFrames"] = value;
            }
        }
    
        /// <summary cref="MSFC_HBAPortStatistics.TxWords">MSFC_HBAPortStatistics.TxWords Property</summary>
        public System.Int64? TxWords
        {
            get
            {
                return (ManagementObject["TxWords"] as System.Int64?);
            }
            set
            {
                ManagementObject["TxWords"] = value;
            }
        }
        
        /// <summary cref="MSFC_HBAPortStatistics.MSFC_HBAPortStatistics(ManagementObject)">MSFC_HBAPortStatistics Constructor</summary>
        public MSFC_HBAPortStatistics(ManagementObject obj)
        {
            // The object is kept by reference without a null check; a null obj fails on the first
            // property access.
            ManagementObject = obj;
        }
        
        /// <summary cref="MSFC_HBAPortStatistics.GetInstances()">MSFC_HBAPortStatistics.GetInstances() Method</summary>
        public static IList<MSFC_HBAPortStatistics> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            // Returned even when nothing matches, so the result is empty, not null.
            List<MSFC_HBAPortStatistics> collection = new List<MSFC_HBAPortStatistics>();
            
            // computerName "." targets the local machine; another name, such as NODE2, makes the
            // path \\NODE2\Root\WMI.
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI");
            // Connecting up front makes an unreachable host or a denied namespace throw here,
            // before any query runs.
            scope.Connect();
            
            string queryStr = "select * from MSFC_HBAPortStatistics";
            // Null and empty filters both mean no where clause; other text is concatenated as WQL,
            // so RxFrames > 0 becomes select * from MSFC_HBAPortStatistics where RxFrames > 0.
            if (!string.IsNullOrEmpty(filter))
            {
                queryStr += " where " + filter;
            }
            
            ObjectQuery query = new ObjectQuery(queryStr);
            
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The value lands in the minutes slot of TimeSpan(hours, minutes, seconds), so the
            // default 20 is 00:20:00 for the search, not for the Connect call above.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0); 
            // Each result from Get becomes one wrapper, kept in enumeration order.
            foreach (ManagementObject item in searcher.Get())
            {
                collection.Add(new MSFC_HBAPortStatistics(item));
            }
            
            return collection;
        }
    }
}
