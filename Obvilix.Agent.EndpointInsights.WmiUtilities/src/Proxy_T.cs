/*
 * Holds one user's proxy settings. Deriving from User_EI_T, it carries __exists and EILastRunDate,
 * both set by the base constructors before these fields are filled.
 */
namespace Obvilix.Agent.EndpointInsights.WmiUtilities
{
    public class Proxy_T : User_EI_T
    {
        public static readonly string[] __keys = { "UserDomain", "UserName" };
        public string UserDomain;
        public string UserName;
        public string ProxyEnable;
        public string ProxyServer;
        public string ProxyOverride;
        public string AutoConfigProxy;
        public string MigrateProxy;

        public Proxy_T() : base()
        {
            UserDomain = WmiGlobals.strNotAvailable;
            UserName = WmiGlobals.strNotAvailable;
            // ProxyEnable and MigrateProxy start as "False", while server, override and
            // auto-config text start as the placeholder.
            ProxyEnable = false.ToString();
            ProxyServer = WmiGlobals.strNotAvailable;
            ProxyOverride = WmiGlobals.strNotAvailable;
            AutoConfigProxy = WmiGlobals.strNotAvailable;
            MigrateProxy = false.ToString();
        }
    }
}
