/*
 * Wraps one instance of the WMI class MSTapeDriveParam from the Root\WMI namespace and exposes its
 * block-size, compression, error-correction and setmark fields as typed nullable properties.
 * GetInstances connects to that namespace on a given machine, runs a select-all query narrowed by
 * an optional condition from the caller, and wraps each returned object. The wrapper holds no
 * state of its own beyond the ManagementObject, so every property read or write goes straight to
 * that object's property collection.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    /// <summary>
    /// MSTapeDriveParam class.
    /// </summary>
    public class MSTapeDriveParam
    {
        #region ManagementObject
        /// <summary>
        /// ManagementObject instance
        /// </summary>
        public ManagementObject ManagementObject { get; set; }
        #endregion

        #region Properties
        #region Active
        /// <summary>
        /// Each getter reads the named property and casts it with as, so it yields null both when
        /// WMI reports no value and when the boxed value is not a bool; no conversion is tried.
        /// </summary>
        public System.Boolean? Active
        {
            get
            {
                return ManagementObject["Active"] as System.Boolean?;
            }
            // Assigning writes into the wrapped object's in-memory property set; the change stays
            // on this ManagementObject unless Put is invoked on it.
            set
            {
                ManagementObject["Active"] = value;
            }
        }
        #endregion

        #region CompressionCapable
        public System.Boolean? CompressionCapable
        {
            get
            {
                return ManagementObject["CompressionCapable"] as System.Boolean?;
            }
            set
            {
                ManagementObject["CompressionCapable"] = value;
            }
        }
        #endregion

        #region CompressionEnabled
        public System.Boolean? CompressionEnabled
        {
            get
            {
                return ManagementObject["CompressionEnabled"] as System.Boolean?;
            }
            set
            {
                ManagementObject["CompressionEnabled"] = value;
            }
        }
        #endregion

        #region DefaultBlockSize
        /// <summary>
        /// The as cast needs the boxed value to be exactly UInt32; a value boxed as another integer
        /// type, such as Int32, reads back as null rather than being converted.
        /// </summary>
        public System.UInt32? DefaultBlockSize
        {
            get
            {
                return ManagementObject["DefaultBlockSize"] as System.UInt32?;
            }
            set
            {
                ManagementObject["DefaultBlockSize"] = value;
            }
        }
        #endregion

        #region HardwareErrorCorrection
        public System.Boolean? HardwareErrorCorrection
        {
            get
            {
                return ManagementObject["HardwareErrorCorrection"] as System.Boolean?;
            }
            set
            {
                ManagementObject["HardwareErrorCorrection"] = value;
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

        #region MaximumBlockSize
        public System.UInt32? MaximumBlockSize
        {
            get
            {
                return ManagementObject["MaximumBlockSize"] as System.UInt32?;
            }
            set
            {
                ManagementObject["MaximumBlockSize"] = value;
            }
        }
        #endregion

        #region MaximumPartitionCount
        public System.UInt32? MaximumPartitionCount
        {
            get
            {
                return ManagementObject["MaximumPartitionCount"] as System.UInt32?;
            }
            set
            {
                ManagementObject["MaximumPartitionCount"] = value;
            }
        }
        #endregion

        #region MinimumBlockSize
        public System.UInt32? MinimumBlockSize
        {
            get
            {
                return ManagementObject["MinimumBlockSize"] as System.UInt32?;
            }
            set
            {
                ManagementObject["MinimumBlockSize"] = value;
            }
        }
        #endregion

        #region ReportSetmarks
        public System.Boolean? ReportSetmarks
        {
            get
            {
                return ManagementObject["ReportSetmarks"] as System.Boolean?;
            }
            set
            {
                ManagementObject["ReportSetmarks"] = value;
            }
        }
        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// The object is stored as given with no null check, so a null argument only fails later,
        /// at the first property access.
        /// </summary>
        public MSTapeDriveParam(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        #endregion

        #region Static Methods
        /// <summary>
        /// Returns one wrapper per matching instance, or an empty list when none match; exceptions
        /// from connecting or querying are not caught and reach the caller.
        /// </summary>
        public static IList<MSTapeDriveParam> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<MSTapeDriveParam>();

            // A computerName of "." gives the path \\.\Root\WMI on the local machine, while "host"
            // would give \\host\Root\WMI.
            var mgmtScope = new ManagementScope(@"\\" + computerName + "\\" + @"Root\WMI");
            mgmtScope.Connect();

            var objectQuery = "select * from MSTapeDriveParam";
            // A null or empty filter leaves the query as select-all; otherwise the text is
            // appended as-is after where, so "Active = TRUE" yields select * from MSTapeDriveParam
            // where Active = TRUE.
            if (!string.IsNullOrEmpty(filter))
            {
                objectQuery += " where " + filter;
            }

            var mgmtObjectQuery = new ObjectQuery(objectQuery);
            var searcher = new ManagementObjectSearcher(mgmtScope, mgmtObjectQuery);
            // TimeSpan(0, connectTimeout, 0) takes hours, minutes and seconds, so the default of
            // 20 sets a 20-minute limit on the query, not on the earlier Connect call.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            var moc = searcher.Get();
            foreach (ManagementObject mo in moc)
            {
                results.Add(new MSTapeDriveParam(mo));
            }

            return results;
        }
        #endregion
    }
}
