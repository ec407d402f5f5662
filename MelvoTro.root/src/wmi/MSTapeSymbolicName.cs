/*
 * Wraps a WMI MSTapeSymbolicName instance from Root\WMI with three properties, Active,
 * InstanceName and TapeSymbolicName, each read and written through the wrapped ManagementObject's
 * indexer. GetInstances connects to the chosen machine, selects every instance, optionally
 * narrowed by a where condition, and wraps each result.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    /// <summary>
    /// MSTapeSymbolicName class.
    /// </summary>
    public class MSTapeSymbolicName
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

        #region TapeSymbolicName
        /// <summary>
        /// The getter returns null when the property has no value or holds a non-string; it never
        /// converts other types to text.
        /// </summary>
        public System.String TapeSymbolicName
        {
            get
            {
                return ManagementObject["TapeSymbolicName"] as System.String;
            }
            set
            {
                ManagementObject["TapeSymbolicName"] = value;
            }
        }
        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// Stores obj by reference without checks, so a null argument fails only at the first
        /// property access.
        /// </summary>
        public MSTapeSymbolicName(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        #endregion

        #region Static Methods
        public static IList<MSTapeSymbolicName> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<MSTapeSymbolicName>();

            var mgmtScope = new ManagementScope(@"\\" + computerName + "\\" + @"Root\WMI");
            mgmtScope.Connect();

            // With filter "Active = TRUE" the query becomes select * from MSTapeSymbolicName where
            // Active = TRUE; an empty or null filter leaves it unfiltered.
            var objectQuery = "select * from MSTapeSymbolicName";
            if (!string.IsNullOrEmpty(filter))
            {
                objectQuery += " where " + filter;
            }

            var mgmtObjectQuery = new ObjectQuery(objectQuery);
            var searcher = new ManagementObjectSearcher(mgmtScope, mgmtObjectQuery);
            // The default of twenty becomes twenty minutes, not seconds.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            var moc = searcher.Get();
            foreach (ManagementObject mo in moc)
            {
                results.Add(new MSTapeSymbolicName(mo));
            }

            return results;
        }
        #endregion
    }
}
