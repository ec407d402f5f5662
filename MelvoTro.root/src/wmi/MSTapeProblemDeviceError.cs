/*
 * Wraps a WMI MSTapeProblemDeviceError instance from Root\WMI, whose fields are all nullable
 * booleans apart from InstanceName, covering drive hardware, cleaning, media, read, write and
 * interface conditions. Getters cast the raw property to bool? and setters write the value back
 * into the same ManagementObject, which is the only state the wrapper holds. GetInstances builds
 * the \\machine\Root\WMI scope, connects, queries every instance with an optional where condition
 * and wraps each result in enumeration order.
 */
using System;
using System.Collections.Generic;
using System.Management;

namespace MelvoTro.root.wmi
{
    /// <summary>
    /// MSTapeProblemDeviceError class.
    /// </summary>
    public class MSTapeProblemDeviceError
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
        /// Every boolean getter in this class uses as bool?, so null comes back both for an absent
        /// value and for a value of another type; callers must handle three states, not two.
        /// </summary>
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

        #region DriveHardwareError
        public System.Boolean? DriveHardwareError
        {
            get
            {
                return ManagementObject["DriveHardwareError"] as System.Boolean?;
            }
            set
            {
                ManagementObject["DriveHardwareError"] = value;
            }
        }
        #endregion

        #region DriveRequiresCleaning
        public System.Boolean? DriveRequiresCleaning
        {
            get
            {
                return ManagementObject["DriveRequiresCleaning"] as System.Boolean?;
            }
            set
            {
                ManagementObject["DriveRequiresCleaning"] = value;
            }
        }
        #endregion

        #region HardError
        public System.Boolean? HardError
        {
            get
            {
                return ManagementObject["HardError"] as System.Boolean?;
            }
            set
            {
                ManagementObject["HardError"] = value;
            }
        }
        #endregion

        #region InstanceName
        /// <summary>
        /// InstanceName is read with as string, so a non-string value or no value gives null rather
        /// than an exception.
        /// </summary>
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

        #region MediaLife
        public System.Boolean? MediaLife
        {
            get
            {
                return ManagementObject["MediaLife"] as System.Boolean?;
            }
            set
            {
                ManagementObject["MediaLife"] = value;
            }
        }
        #endregion

        #region ReadFailure
        public System.Boolean? ReadFailure
        {
            get
            {
                return ManagementObject["ReadFailure"] as System.Boolean?;
            }
            set
            {
                ManagementObject["ReadFailure"] = value;
            }
        }
        #endregion

        #region ReadWarning
        public System.Boolean? ReadWarning
        {
            get
            {
                return ManagementObject["ReadWarning"] as System.Boolean?;
            }
            set
            {
                ManagementObject["ReadWarning"] = value;
            }
        }
        #endregion

        #region ScsiInterfaceError
        public System.Boolean? ScsiInterfaceError
        {
            get
            {
                return ManagementObject["ScsiInterfaceError"] as System.Boolean?;
            }
            set
            {
                ManagementObject["ScsiInterfaceError"] = value;
            }
        }
        #endregion

        #region TapeSnapped
        public System.Boolean? TapeSnapped
        {
            get
            {
                return ManagementObject["TapeSnapped"] as System.Boolean?;
            }
            set
            {
                ManagementObject["TapeSnapped"] = value;
            }
        }
        #endregion

        #region TimetoCleanDrive
        /// <summary>
        /// The indexer key is the string TimetoCleanDrive exactly as written here; renaming the C#
        /// property leaves the key unchanged.
        /// </summary>
        public System.Boolean? TimetoCleanDrive
        {
            get
            {
                return ManagementObject["TimetoCleanDrive"] as System.Boolean?;
            }
            set
            {
                ManagementObject["TimetoCleanDrive"] = value;
            }
        }
        #endregion

        #region UnsupportedFormat
        public System.Boolean? UnsupportedFormat
        {
            get
            {
                return ManagementObject["UnsupportedFormat"] as System.Boolean?;
            }
            set
            {
                ManagementObject["UnsupportedFormat"] = value;
            }
        }
        #endregion

        #region WriteFailure
        public System.Boolean? WriteFailure
        {
            get
            {
                return ManagementObject["WriteFailure"] as System.Boolean?;
            }
            set
            {
                ManagementObject["WriteFailure"] = value;
            }
        }
        #endregion

        #region WriteWarning
        public System.Boolean? WriteWarning
        {
            get
            {
                return ManagementObject["WriteWarning"] as System.Boolean?;
            }
            set
            {
                ManagementObject["WriteWarning"] = value;
            }
        }
        #endregion
        #endregion

        #region Constructor
        /// <summary>
        /// No validation is done; passing null succeeds here, and the first property get or set
        /// then throws NullReferenceException.
        /// </summary>
        public MSTapeProblemDeviceError(ManagementObject obj)
        {
            ManagementObject = obj;
        }
        #endregion

        #region Static Methods
        /// <summary>
        /// An empty result set yields an empty list rather than null, so callers can iterate
        /// without a null check.
        /// </summary>
        public static IList<MSTapeProblemDeviceError> GetInstances(string computerName = ".", string filter = "", int connectTimeout = 20)
        {
            var results = new List<MSTapeProblemDeviceError>();

            // computerName is concatenated as given; with the default "." the scope is
            // \\.\Root\WMI on the local machine.
            var mgmtScope = new ManagementScope(@"\\" + computerName + "\\" + @"Root\WMI");
            mgmtScope.Connect();

            var objectQuery = "select * from MSTapeProblemDeviceError";
            // Only a null or empty filter is skipped; a whitespace-only filter still appends
            // where, producing a query that ends in where followed by spaces.
            if (!string.IsNullOrEmpty(filter))
            {
                objectQuery += " where " + filter;
            }

            var mgmtObjectQuery = new ObjectQuery(objectQuery);
            var searcher = new ManagementObjectSearcher(mgmtScope, mgmtObjectQuery);
            // The timeout applies to the searcher and is measured in minutes, so 20 gives 20
            // minutes.
            searcher.Options.Timeout = new TimeSpan(0, connectTimeout, 0);
            // Get runs the query; failures from it or from the enumeration below propagate
            // unhandled.
            var moc = searcher.Get();
            foreach (ManagementObject mo in moc)
            {
                // Each ManagementObject from the collection becomes a wrapper that keeps that
                // object for later property access.
                results.Add(new MSTapeProblemDeviceError(mo));
            }

            return results;
        }
        #endregion
    }
}
