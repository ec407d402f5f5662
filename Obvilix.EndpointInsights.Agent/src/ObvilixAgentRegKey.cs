/*
 * Returns fixed registry coordinates for the agent: hive, view, key path and several name strings.
 */
using Microsoft.Win32;

namespace Obvilix.EndpointInsights.Agent
{
    internal class ObvilixAgentRegKey
    {
        public string GetAgentGatewayValue() { return "AgentGatewayServerUri"; }
        public RegistryHive GetHive() { return RegistryHive.LocalMachine; }
        /// <summary>
        /// On 64-bit Windows, Registry32 makes the key resolve under WOW6432Node.
        /// </summary>
        public RegistryView GetView() { return RegistryView.Registry32; }
        public string GetKey() { return @"Software\Obvilix Software\Obvilix Agent"; }
        public string GetValue() { return "ServerUri"; }
        public string GetLoggerValue() { return "_loggerLevel"; }
    }
}
