/*
 * Defines the record types the per-user agent reports, one per data module, along with a module
 * status record and a lookup from each module to its record type. Each record constructor sets its
 * fields to a WmiGlobals placeholder, to 0 or to "False", so a value that collection never fills
 * still holds something defined. The four module records inherit from User_EI_T, which inherits
 * from EI_T, so each of them starts with an __exists flag set to false. The agent's Run path also
 * uses the enum member names as WMI class names and as registry value names, so renaming a member
 * changes both lookups. UserUtils supplies the namespace and class names that Run path uses.
 */
using Obvilix.Agent.EndpointInsights.WmiUtilities;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Obvilix.EndpointInsights.Agent.User
{
    #region Module Types
    /// <summary>
    /// Values are fixed at 0 to 3. The agent's enum loops pick up a new member on their own, but
    /// that member has no record type until ModuleClasses gets an entry for it.
    /// </summary>
    public enum EndpointInsightsUserModuleType
    {
        EI_UserPrinter = 0,
        EI_UserDrive = 1,
        EI_UserARP = 2,
        EI_UserODBC = 3,
    }
    #endregion

    #region Module
    /// <summary>
    /// Module Class to hold into for consumption
    /// </summary>
    class EI_Module
    {
        /// <summary>
        /// These field names match the properties that InitializeLogging writes into the EI_ESU WMI
        /// class when no license is found; License is the only field that path leaves unset.
        /// </summary>
        public string Module;
        public string Enabled;
        public string Error;
        public DateTime LastRunDate;
        public string LastUser;
        public string EIVersion;
        public string License;
        public string LogFileLocation;
        /// <summary>
        /// This array names fields of this class by string, so renaming Module or LastUser means
        /// changing this array too; each record type's __keys follows the same rule.
        /// </summary>
        public static readonly string[] __keys = { "Module", "LastUser" };

        /// <summary>
        /// Error starts at the success marker and License at the invalid marker. LastUser,
        /// EIVersion and LogFileLocation take whatever Logger holds at the moment the object is
        /// constructed.
        /// </summary>
        public EI_Module()
        {
            Module = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            Enabled = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotApplicable;
            Error = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strSuccess;
            LastRunDate = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.dateNotAvailable;
            LastUser = Logger.CurrentUser;
            EIVersion = Logger.Version;
            License = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strInvalid;
            LogFileLocation = Logger.LogFile;
        }
    }
    #endregion

    #region Base Class

    class EI_T
    {
        /// <summary>
        /// This flag starts false in every record type, because each derived constructor chains
        /// through base() to EI_T().
        /// </summary>
        public bool __exists;

        public EI_T()
        {
            __exists = false;
        }

    }

    #endregion

    #region User Base Class

    /// <summary>
    /// Adds no members and is the common parent of the four per-user record types.
    /// </summary>
    class User_EI_T : EI_T
    {
        public User_EI_T() : base()
        {
        }
    }

    #endregion

    #region User_PRINTER

    class UserPrinter_T : User_EI_T
    {
        public string UserDomain;
        public string UserName;

        public string PortName;
        public string DeviceId;
        public string DriverName;
        public string Location;
        public string Comment;
        public string ServerName;
        public string ShareName;
        public string IsNetworkPrinter;
        public string IsDefaultPrinter;

        public static readonly string[] __keys = { "UserDomain", "UserName", "DeviceId" };

        public UserPrinter_T() : base()
        {
            UserDomain = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            UserName = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;

            PortName = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            DeviceId = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            DriverName = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            Location = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            Comment = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            ServerName = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            ShareName = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            // Flags are stored as text, and bool.ToString gives "False", the same text
            // InitializeLogging writes for Enabled.
            IsNetworkPrinter = false.ToString();
            IsDefaultPrinter = false.ToString();
        }
    }

    #endregion

    #region User_DRIVE

    class UserDrive_T : User_EI_T
    {
        public string Compressed;
        public string Description;
        public string DeviceID;
        /// <summary>
        /// DetectionMethod, FreeSpace and Size start at 0 rather than at a placeholder string, so a
        /// reported 0 looks the same as a value that was never filled.
        /// </summary>
        public int DetectionMethod;
        public string DriveType;
        public string FileSystem;
        public UInt64 FreeSpace;
        public string MediaType;
        public string Name;
        public string ProviderName;
        public UInt64 Size;
        public string UserDomain;
        public string UserName;
        public string VolumeName;
        public string VolumeSerialNumber;

        /// <summary>
        /// Unlike UserPrinter_T, DeviceID comes first here, and it is spelled DeviceID where the
        /// printer record uses DeviceId, so the strings are not interchangeable between the two
        /// types.
        /// </summary>
        public static readonly string[] __keys = { "DeviceID", "UserDomain", "UserName" };

        public UserDrive_T() : base()
        {
            Compressed = false.ToString();
            Description = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            DeviceID = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            DetectionMethod = 0;
            DriveType = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            FileSystem = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            FreeSpace = 0;
            MediaType = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            Name = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            ProviderName = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            Size = 0;
            UserDomain = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            UserName = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            VolumeName = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            VolumeSerialNumber = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
        }
    }

    #endregion

    #region User_ARP

    class UserARP_T : User_EI_T
    {
        public string UserDomain;
        public string UserName;

        public string ProductId;
        public string DisplayName;
        /// <summary>
        /// InstallDate and Version are kept as text, so this record does no date or version
        /// parsing.
        /// </summary>
        public string InstallDate;
        public string Publisher;
        public string Version;
        public string Architecture;

        public static readonly string[] __keys = { "UserDomain", "UserName", "ProductId" };

        public UserARP_T() : base()
        {
            UserDomain = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            UserName = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;

            ProductId = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            DisplayName = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            InstallDate = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            Publisher = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            Version = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            Architecture = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
        }
    }

    #endregion

    #region User_ODBC
    /// <summary>
    /// The ODBC data source record is the only module record without a UserDomain field, and its
    /// __keys pairs Name with UserName.
    /// </summary>
    class UserODBC_T : User_EI_T
    {
        public string Name;
        public string UserName;

        public string BitType;
        public string ClientCertificate;
        public string Database;
        public string Description;
        public string Driver;
        public string Encrypt;
        public string KeystoreAuthentication;
        public string KeystoreLocation;
        public string KeystorePrincipalId;
        public string KeystoreSecret;
        public string Server;
        public string TrustedConnection;
        public string TrustServerCertificate;

        public static readonly string[] __keys = { "Name", "UserName" };

        public UserODBC_T() : base()
        {
            Name = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            ClientCertificate = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            Database = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            Description = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            Driver = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            Encrypt = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            KeystoreAuthentication = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            KeystoreLocation = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            KeystorePrincipalId = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            KeystoreSecret = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            Server = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            TrustedConnection = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            TrustServerCertificate = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
            BitType = Obvilix.Agent.EndpointInsights.WmiUtilities.WmiGlobals.strNotAvailable;
        }
    }

    #endregion

    #region UtilInnerModule
    /// <summary>
    /// Holds names shared by the per-user agent: the WMI namespace under the product root, the
    /// status class name, and the table mapping modules to record types.
    /// </summary>
    public static class UserUtils
    {
        #region Public Constants
        public static readonly string NamespaceName = "ObvilixAgent_User";
        /// <summary>
        /// Path.Combine inserts a backslash, which is also the WMI namespace separator. With the
        /// root namespace "root\\Obvilix", this gives "root\\Obvilix\\ObvilixAgent_User".
        /// </summary>
        public static readonly string NamespacePath = System.IO.Path.Combine(WmiGlobals.ObvilixRootNamespacePath, NamespaceName);
        /// <summary>
        /// This is computed exactly like NamespacePath, so both hold the same string;
        /// InitializeLogging reads NamespacePath.
        /// </summary>
        public static readonly string EIUserScope = System.IO.Path.Combine(WmiGlobals.ObvilixRootNamespacePath, NamespaceName);
        /// <summary>
        /// InitializeLogging creates instances of this class and sets their Module property to an
        /// enum member name.
        /// </summary>
        public static readonly string EIUserClassName = "EI_ESU";
        #endregion

        #region Public Variables
        /// <summary>
        /// Maps each module to the class of its records. All four enum members have an entry, and
        /// indexing with any other value throws KeyNotFoundException.
        /// </summary>
        public static readonly Dictionary<EndpointInsightsUserModuleType, Type> ModuleClasses =
                new Dictionary<EndpointInsightsUserModuleType, Type>
                {
                    { EndpointInsightsUserModuleType.EI_UserPrinter, typeof(UserPrinter_T) },
                    { EndpointInsightsUserModuleType.EI_UserDrive, typeof(UserDrive_T) },
                    { EndpointInsightsUserModuleType.EI_UserARP, typeof(UserARP_T) },
                    { EndpointInsightsUserModuleType.EI_UserODBC, typeof(UserODBC_T) },
                };
        #endregion


    }
    #endregion
}
