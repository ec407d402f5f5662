/*
 * Wraps a WMI MSTapeMediaCapacity instance from Root\WMI, exposing capacities, block size,
 * partition count and write-protect state as nullable typed properties that read and write the
 * underlying ManagementObject directly. GetInstances follows the same connect, query and wrap
 * sequence as MSTapeDriveParam.GetInstances, returning the wrappers in the order the searcher
 * enumerates them.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    /// <summary>
    /// MSTapeMediaCapacity class.
    /// </summary>
    public class MSTapeMediaCapacity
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

        #region AvailableCapacity
        /// <summary>
        /// Capacity values are typed UInt64; the as cast returns null if the boxed value is
        /// anything else, for example a UInt32.
        /// </summary>
        public System.UInt64? AvailableCapacity
        {
            get
            {
                return ManagementObject["AvailableCapacity"] as System.UInt64?;
            }
            set
            {
                ManagementObject["AvailableCapacity"] = value;
            }
        }
        #endregion

        #region BlockSize
        public System.UInt32? BlockSize
        {
            get
            {
                return ManagementObject["BlockSize"] as System.UInt32?;
            }
            set
            {
                ManagementObject["BlockSize"] = value;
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

        #region MaximumCapacity
        public System.UInt64? MaximumCapacity
        {
            get
            {
                return ManagementObject["MaximumCapacity"] as System.UInt64?;
            }
            set
            {
                ManagementObject["MaximumCapacity"] = value;
            }
        }
        #endregion

        #region MediaWriteProtected
        /// <summary>
        /// A null result, from no value or a non-bool value, is distinct from false; a caller
        /// testing == true treats both null and false as not protected.
        /// </summary>
        public System.Boolean? MediaWriteProtected
        {
            get
            {
                return ManagementObject["MediaWriteProtected"] as System.Boolean?;
            }
            set
            {
                ManagementObject["MediaWriteProtected"] = value;
            }
        }
        #endregion

        #region PartitionCount
        public System.UInt32? PartitionCount
        {
            get
            {
                return ManagementObject["PartitionCount"] as System.UInt32?;
            }
            set
            {
                ManagementObject["PartitionCount"] = value;
            }
        }
        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// Keeps a reference to obj, not a copy, so later changes made through either the wrapper
        /// or the original ManagementObject are seen by both.
        /// </summary>
        public MSTapeMediaCapacity(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        #endregion

        #region Static Methods
        /// <summary>
        /// Each call opens a new scope and searcher; nothing is cached between calls, so repeated
        /// calls reconnect every time.
        /// </summary>
        public static IList<MSTapeMediaCapacity> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<MSTapeMediaCapacity>();

            var mgmtScope = new ManagementScope(@"\\" + computerName + "\\" + @"Root\WMI");
            mgmtScope.Connect();

            var objectQuery = "select * from MSTapeMediaCapacity";
            if (!string.IsNullOrEmpty(filter))
            {
                objectQuery += " where " + filter;
            }

            var mgmtObjectQuery = new ObjectQuery(objectQuery);
            var searcher = new ManagementObjectSearcher(mgmtScope, mgmtObjectQuery);
            // With connectTimeout = 5 the searcher waits up to five minutes, since the middle
            // TimeSpan argument counts minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            var moc = searcher.Get();
            foreach (ManagementObject mo in moc)
            {
                results.Add(new MSTapeMediaCapacity(mo));
            }

            return results;
        }
        #endregion
    }
}
