/*
 * Holds PowerShell installation records and .NET version records. Every string field starts as the
 * placeholder.
 */
namespace Obvilix.Agent.EndpointInsights.WmiUtilities
{
    public class PowerShell_T : EI_T
    {
        /// <summary>
        /// RegKey alone is listed in __keys for PowerShell entries.
        /// </summary>
        public static readonly string[] __keys = { "RegKey" };
        public string RegKey;
        public string PowerShellVersion;
        public string Platform;
        public string PSCompatibleVersion;
        public string RuntimeVersion;

        public PowerShell_T() : base()
        {
            RegKey = WmiGlobals.strNotAvailable;
            PowerShellVersion = WmiGlobals.strNotAvailable;
            Platform = WmiGlobals.strNotAvailable;
            PSCompatibleVersion = WmiGlobals.strNotAvailable;
            RuntimeVersion = WmiGlobals.strNotAvailable;
        }
    }

    /// <summary>
    /// Listed in __keys by Version only, so BuildNumber, Release and ServicePack are not key
    /// fields.
    /// </summary>
    public class Net_T : EI_T
    {
        public static readonly string[] __keys = { "Version" };
        public string Version;
        public string BuildNumber;
        /// <summary>
        /// InstalledFlag is text and starts as the placeholder, not "False" as flag fields in
        /// several other record types do.
        /// </summary>
        public string InstalledFlag;
        public string Release;
        public string ServicePack;

        public Net_T() : base()
        {
            Version = WmiGlobals.strNotAvailable;
            BuildNumber = WmiGlobals.strNotAvailable;
            InstalledFlag = WmiGlobals.strNotAvailable;
            Release = WmiGlobals.strNotAvailable;
            ServicePack = WmiGlobals.strNotAvailable;
        }
    }
}
