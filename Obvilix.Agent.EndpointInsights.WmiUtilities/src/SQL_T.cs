/*
 * Holds records for SQL Server instance components and for databases on a server. Every field is a
 * string that starts as the placeholder.
 */
namespace Obvilix.Agent.EndpointInsights.WmiUtilities
{
    public class SQL_T : EI_T
    {
        /// <summary>
        /// SQLInstance and Component are both in __keys, so the instance name alone does not tell
        /// its records apart.
        /// </summary>
        public static readonly string[] __keys = { "SQLInstance", "Component" };
        public string SQLInstance;
        public string Component;
        public string Edition;
        public string Version;
        public string PatchLevel;
        public string Collation;
        /// <summary>
        /// TCPPort is text, so a port must be parsed before it is used as a number.
        /// </summary>
        public string TCPPort;
        public string Directory;
        public string Architecture;

        public SQL_T() : base()
        {
            SQLInstance = WmiGlobals.strNotAvailable;
            Component = WmiGlobals.strNotAvailable;
            Edition = WmiGlobals.strNotAvailable;
            Version = WmiGlobals.strNotAvailable;
            PatchLevel = WmiGlobals.strNotAvailable;
            Collation = WmiGlobals.strNotAvailable;
            TCPPort = WmiGlobals.strNotAvailable;
            Directory = WmiGlobals.strNotAvailable;
            Architecture = WmiGlobals.strNotAvailable;
        }
    }

    public class Database_T : EI_T
    {
        /// <summary>
        /// Database names are paired with SQLServerName in __keys. CompatibilityLevel is not a key
        /// field.
        /// </summary>
        public static readonly string[] __keys = { "SQLServerName", "DatabaseName" };
        public string SQLServerName;
        public string DatabaseName;
        public string CompatibilityLevel;

        public Database_T() : base()
        {
            SQLServerName = WmiGlobals.strNotAvailable;
            DatabaseName = WmiGlobals.strNotAvailable;
            CompatibilityLevel = WmiGlobals.strNotAvailable;
        }
    }
}
