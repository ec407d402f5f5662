/*
 * Holds two record shapes: an ODBC data source entry and an ODBC driver entry. The constructors
 * fill every field with the placeholder, so nothing is null. Both classes name UserName in their
 * keys and both carry BitType outside them.
 */
namespace Obvilix.Agent.EndpointInsights.WmiUtilities
{
    /// <summary>
    /// One data source entry, listed in __keys by Name and UserName together, so Name alone does
    /// not form the key.
    /// </summary>
    public class ODBC_T : EI_T
    {
        public static readonly string[] __keys = { "Name", "UserName" };
        public string Name;
        public string UserName;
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
        /// <summary>
        /// BitType is not among the keys, so two entries differing only in BitType share the same
        /// key values.
        /// </summary>
        public string BitType;

        public ODBC_T() : base()
        {
            Name = WmiGlobals.strNotAvailable;
            UserName = WmiGlobals.strNotAvailable;
            ClientCertificate = WmiGlobals.strNotAvailable;
            Database = WmiGlobals.strNotAvailable;
            Description = WmiGlobals.strNotAvailable;
            Driver = WmiGlobals.strNotAvailable;
            Encrypt = WmiGlobals.strNotAvailable;
            KeystoreAuthentication = WmiGlobals.strNotAvailable;
            KeystoreLocation = WmiGlobals.strNotAvailable;
            KeystorePrincipalId = WmiGlobals.strNotAvailable;
            KeystoreSecret = WmiGlobals.strNotAvailable;
            Server = WmiGlobals.strNotAvailable;
            TrustedConnection = WmiGlobals.strNotAvailable;
            TrustServerCertificate = WmiGlobals.strNotAvailable;
            BitType = WmiGlobals.strNotAvailable;
        }
    }

    /// <summary>
    /// One driver entry, with DriverName and UserName listed in __keys.
    /// </summary>
    public class ODBCDrivers_T : EI_T
    {
        public static readonly string[] __keys = { "DriverName", "UserName" };
        public string DriverName;
        public string UserName;
        public string APILevel;
        public string ConnectedFunctions;
        /// <summary>
        /// CPTimeout and UsageCount are strings, so callers must parse them before any numeric
        /// comparison.
        /// </summary>
        public string CPTimeout;
        public string Driver;
        public string DriverODBCVer;
        public string FileUsage;
        public string Setup;
        public string SQLLevel;
        public string UsageCount;
        public string BitType;

        /// <summary>
        /// Every field, key fields included, starts as the placeholder rather than "False" or an
        /// empty string.
        /// </summary>
        public ODBCDrivers_T() : base()
        {
            DriverName = WmiGlobals.strNotAvailable;
            UserName = WmiGlobals.strNotAvailable;
            APILevel = WmiGlobals.strNotAvailable;
            ConnectedFunctions = WmiGlobals.strNotAvailable;
            CPTimeout = WmiGlobals.strNotAvailable;
            Driver = WmiGlobals.strNotAvailable;
            DriverODBCVer = WmiGlobals.strNotAvailable;
            FileUsage = WmiGlobals.strNotAvailable;
            Setup = WmiGlobals.strNotAvailable;
            SQLLevel = WmiGlobals.strNotAvailable;
            UsageCount = WmiGlobals.strNotAvailable;
            BitType = WmiGlobals.strNotAvailable;
        }
    }
}
