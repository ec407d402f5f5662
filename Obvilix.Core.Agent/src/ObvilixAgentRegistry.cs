/*
 * Supplies where the agent's registry settings live: the local machine hive, the 32-bit view, a
 * key path, and the value names for the server address, gateway address and log level.
 */
using Microsoft.Win32;

namespace Obvilix.Core.Agent
{
  public static class ObvilixAgentRegistry
  {

    public const string ForceWebSockets = nameof(ForceWebSockets);

    public static RegistryHive GetHive()
    {
      return RegistryHive.LocalMachine;
    }

    public static RegistryView GetView()
    {
      return RegistryView.Registry32;
    }

    public static string GetKey()
    {
      return @"Software\Obvilix Software\Obvilix Agent";
    }

    /// <summary>
    /// Removes the leading Software\ segment and inserts WOW6432Node, giving the 32-bit key's path
    /// as seen on a 64-bit system.
    /// </summary>
    public static string FullKey => @"Software\WOW6432Node\" + GetKey().Substring(@"Software\".Length);

    public static string GetValue()
    {
      return "ServerUri";
    }

    public static string GetAgentGatewayValue()
    {
      return "AgentGatewayServerUri";
    }

    public static string GetLogValue()
    {
      return "LogLevel";
    }
  }
}
