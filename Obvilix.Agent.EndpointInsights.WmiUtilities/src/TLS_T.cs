/*
 * Holds one TLS protocol's client and server settings, listed in __keys by Protocol. All four
 * settings are text that starts as the placeholder rather than "False".
 */
namespace Obvilix.Agent.EndpointInsights.WmiUtilities
{
    public class TLS_T : EI_T
    {
        public static readonly string[] __keys = { "Protocol" };
        public string Protocol;
        public string ClientEnabled;
        public string ClientDisabledByDefault;
        public string ServerEnabled;
        public string ServerDisabledByDefault;

        public TLS_T() : base()
        {
            Protocol = WmiGlobals.strNotAvailable;
            ClientEnabled = WmiGlobals.strNotAvailable;
            ClientDisabledByDefault = WmiGlobals.strNotAvailable;
            ServerEnabled = WmiGlobals.strNotAvailable;
            ServerDisabledByDefault = WmiGlobals.strNotAvailable;
        }
    }
}
