/*
 * Wraps a WMI MSTapeProblemIoError instance from Root\WMI and exposes its error counters as
 * nullable UInt32 values. Read and write counts are split into corrected with and without delay,
 * correction-algorithm runs, totals and uncorrected counts, and a separate count covers non-medium
 * errors. Like the other wrappers in this namespace, the class stores only the ManagementObject
 * and routes every getter and setter through its string-keyed indexer. GetInstances connects to
 * \\machine\Root\WMI, runs select * from MSTapeProblemIoError with an optional condition, and
 * returns one wrapper per result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    /// <summary>
    /// MSTapeProblemIoError class.
    /// </summary>
    public class MSTapeProblemIoError
    {
        #region ManagementObject
        /// <summary>
        /// ManagementObject instance
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        #endregion

        #region Properties
        #region Active
        public System.Boolean? Active
        {
            get
            {
                return ManagementObject["Active"] as System.Boolean?;
            }
            set
            {
                ManagementObject["Active"] = value;
            }
        }
        #endregion

        #region InstanceName
        public System.String InstanceName
        {
            get
            {
                return ManagementObject["InstanceName"] as System.String;
            }
            set
            {
                ManagementObject["InstanceName"] = value;
            }
        }
        #endregion

        #region NonMediumErrors
        /// <summary>
        /// Counters read back as null unless the boxed value is exactly UInt32; a missing value and
        /// a differently typed value look the same to the caller.
        /// </summary>
        public System.UInt32? NonMediumErrors
        {
            get
            {
                return ManagementObject["NonMediumErrors"] as System.UInt32?;
            }
            set
            {
                ManagementObject["NonMediumErrors"] = value;
            }
        }
        #endregion

        #region ReadCorrectedWithDelay
        public System.UInt32? ReadCorrectedWithDelay
        {
            get
            {
                return ManagementObject["ReadCorrectedWithDelay"] as System.UInt32?;
            }
            set
            {
                ManagementObject["ReadCorrectedWithDelay"] = value;
            }
        }
        #endregion

        #region ReadCorrectedWithoutDelay
        public System.UInt32? ReadCorrectedWithoutDelay
        {
            get
            {
                return ManagementObject["ReadCorrectedWithoutDelay"] as System.UInt32?;
            }
            set
            {
                ManagementObject["ReadCorrectedWithoutDelay"] = value;
            }
        }
        #endregion

        #region ReadCorrectionAlgorithmProcessed
        public System.UInt32? ReadCorrectionAlgorithmProcessed
        {
            get
            {
                return ManagementObject["ReadCorrectionAlgorithmProcessed"] as System.UInt32?;
            }
            set
            {
                ManagementObject["ReadCorrectionAlgorithmProcessed"] = value;
            }
        }
        #endregion

        #region ReadTotalCorrectedErrors
        /// <summary>
        /// The read totals are separate WMI properties, not computed here; nothing in this class
        /// relates ReadTotalCorrectedErrors and ReadTotalUncorrectedErrors to ReadTotalErrors.
        /// </summary>
        public System.UInt32? ReadTotalCorrectedErrors
        {
            get
            {
                return ManagementObject["ReadTotalCorrectedErrors"] as System.UInt32?;
            }
            set
            {
                ManagementObject["ReadTotalCorrectedErrors"] = value;
            }
        }
        #endregion

        #region ReadTotalErrors
        public System.UInt32? ReadTotalErrors
        {
            get
            {
                return ManagementObject["ReadTotalErrors"] as System.UInt32?;
            }
            set
            {
                ManagementObject["ReadTotalErrors"] = value;
            }
        }
        #endregion

        #region ReadTotalUncorrectedErrors
        public System.UInt32? ReadTotalUncorrectedErrors
        {
            get
            {
                return ManagementObject["ReadTotalUncorrectedErrors"] as System.UInt32?;
            }
            set
            {
                ManagementObject["ReadTotalUncorrectedErrors"] = value;
            }
        }
        #endregion

        #region WriteCorrectedWithDelay
        public System.UInt32? WriteCorrectedWithDelay
        {
            get
            {
                return ManagementObject["WriteCorrectedWithDelay"] as System.UInt32?;
            }
            // Assigning null clears the value on the wrapped object, and assigning a number stores
            // it boxed as UInt32 on the local ManagementObject.
            set
            {
                ManagementObject["WriteCorrectedWithDelay"] = value;
            }
        }
        #endregion

        #region WriteCorrectedWithoutDelay
        public System.UInt32? WriteCorrectedWithoutDelay
        {
            get
            {
                return ManagementObject["WriteCorrectedWithoutDelay"] as System.UInt32?;
            }
            set
            {
                ManagementObject["WriteCorrectedWithoutDelay"] = value;
            }
        }
        #endregion

        #region WriteCorrectionAlgorithmProcessed
        public System.UInt32? WriteCorrectionAlgorithmProcessed
        {
            get
            {
                return ManagementObject["WriteCorrectionAlgorithmProcessed"] as System.UInt32?;
            }
            set
            {
                ManagementObject["WriteCorrectionAlgorithmProcessed"] = value;
            }
        }
        #endregion

        #region WriteTotalCorrectedErrors
        public System.UInt32? WriteTotalCorrectedErrors
        {
            get
            {
                return ManagementObject["WriteTotalCorrectedErrors"] as System.UInt32?;
            }
            set
            {
                ManagementObject["WriteTotalCorrectedErrors"] = value;
            }
        }
        #endregion

        #region WriteTotalErrors
        public System.UInt32? WriteTotalErrors
        {
            get
            {
                return ManagementObject["WriteTotalErrors"] as System.UInt32?;
            }
            set
            {
                ManagementObject["WriteTotalErrors"] = value;
            }
        }
        #endregion

        #region WriteTotalUncorrectedErrors
        public System.UInt32? WriteTotalUncorrectedErrors
        {
            get
            {
                return ManagementObject["WriteTotalUncorrectedErrors"] as System.UInt32?;
            }
            set
            {
                ManagementObject["WriteTotalUncorrectedErrors"] = value;
            }
        }
        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// The wrapper and the caller share the same ManagementObject reference, so setting a
        /// counter here is visible through the original object too.
        /// </summary>
        public MSTapeProblemIoError(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        #endregion

        #region Static Methods
        /// <summary>
        /// Parameters default to the local machine, no filter and a 20-minute query timeout; any
        /// exception from Connect, Get or enumeration reaches the caller.
        /// </summary>
        public static IList<MSTapeProblemIoError> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<MSTapeProblemIoError>();

            // With computerName "host" the scope path becomes \\host\Root\WMI; the value is joined
            // as given, with no trimming.
            var mgmtScope = new ManagementScope(@"\\" + computerName + "\\" + @"Root\WMI");
            // Connect opens the connection explicitly before any query is built, so a connection
            // failure throws at this point.
            mgmtScope.Connect();

            var objectQuery = "select * from MSTapeProblemIoError";
            // filter is the body of a WQL where clause: "ReadTotalErrors > 0" gives select * from
            // MSTapeProblemIoError where ReadTotalErrors > 0.
            if (!string.IsNullOrEmpty(filter))
            {
                objectQuery += " where " + filter;
            }

            var mgmtObjectQuery = new ObjectQuery(objectQuery);
            var searcher = new ManagementObjectSearcher(mgmtScope, mgmtObjectQuery);
            // connectTimeout is read as minutes by TimeSpan(0, m, 0): the default 20 becomes
            // 00:20:00 on the searcher, while Connect above runs under the scope's own default
            // options.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            var moc = searcher.Get();
            // Enumeration yields ManagementBaseObject items, and the typed foreach casts each one
            // to ManagementObject before wrapping it.
            foreach (ManagementObject mo in moc)
            {
                results.Add(new MSTapeProblemIoError(mo));
            }

            // The list is a fresh List on each call, so callers may modify it without affecting
            // any later result.
            return results;
        }
        #endregion
    }
}
