/*
 * Wraps instances of the WMI class MS_SMHBA_SASPHYSTATISTICS from Root\WMI, exposing nine 64-bit
 * counters. GetInstances connects to the namespace on the chosen machine, selects every instance
 * or only those matching an optional WQL condition, and wraps each result. Each property is a read
 * or write of one named value on the wrapped ManagementObject.
 */
namespace MelvoTro.root.wmi
{
    using System;
    using System.Management;
    using System.Collections.Generic;
    
    public class MS_SMHBA_SASPHYSTATISTICS
    {
        public ManagementObject ManagementObject { get; set; }
        public Int64? InvalidDwordCount
        {
            // Int64? matches only a value boxed as long, so a value boxed as any other integer
            // type reads as null, even one that fits.
            get { return ManagementObject["InvalidDwordCount"] as Int64?; }
            set { ManagementObject["InvalidDwordCount"] = value; }
        }
        public Int64? LossofDwordSyncCount
        {
            get { return ManagementObject["LossofDwordSyncCount"] as Int64?; }
            set { ManagementObject["LossofDwordSyncCount"] = value; }
        }
        public Int64? PhyResetProblemCount
        {
            get { return ManagementObject["PhyResetProblemCount"] as Int64?; }
            set { ManagementObject["PhyResetProblemCount"] = value; }
        }
        public Int64? RunningDisparityErrorCount
        {
            get { return ManagementObject["RunningDisparityErrorCount"] as Int64?; }
            set { ManagementObject["RunningDisparityErrorCount"] = value; }
        }
        public Int64? RxFrames
        {
            get { return ManagementObject["RxFrames"] as Int64?; }
            set { ManagementObject["RxFrames"] = value; }
        }
        public Int64? RxWords
        {
            get { return ManagementObject["RxWords"] as Int64?; }
            set { ManagementObject["RxWords"] = value; }
        }
        public Int64? SecondsSinceLastReset
        {
            get { return ManagementObject["SecondsSinceLastReset"] as Int64?; }
            set { ManagementObject["SecondsSinceLastReset"] = value; }
        }
        public Int64? TxFrames
        {
            get { return ManagementObject["TxFrames"] as Int64?; }
            set { ManagementObject["TxFrames"] = value; }
        }
        public Int64? TxWords
        {
            get { return ManagementObject["TxWords"] as Int64?; }
            set { ManagementObject["TxWords"] = value; }
        }
        /// <summary>
        /// The wrapper keeps the object it is given, so passing null builds a wrapper whose
        /// properties throw when used.
        /// </summary>
        public MS_SMHBA_SASPHYSTATISTICS(ManagementObject obj) { ManagementObject = obj; }
        public static IList<MS_SMHBA_SASPHYSTATISTICS> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            List<MS_SMHBA_SASPHYSTATISTICS> collection = new List<MS_SMHBA_SASPHYSTATISTICS>();
            ManagementScope scope = new ManagementScope(@"\\" + computerName + @"\Root\WMI"); scope.Connect();
            string query_select = @"select * from MS_SMHBA_SASPHYSTATISTICS";
            if (!string.IsNullOrEmpty(filter))
            {
                // For example, "RxFrames > 0" gives "select * from MS_SMHBA_SASPHYSTATISTICS where
                // RxFrames > 0".
                query_select = query_select + @" where " + filter;
            }
            ObjectQuery query = new ObjectQuery(query_select);
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(scope, query);
            // The value is in minutes, so the default 20 allows 20 minutes for the query.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);

            foreach (ManagementObject queryObj in searcher.Get())
            {
                collection.Add(new MS_SMHBA_SASPHYSTATISTICS(queryObj));
            }
            // Nothing in this class re-queries after it returns; to read newer counter values a
            // caller must query again, for example by calling GetInstances again.
            return collection;
        }
    }
}
