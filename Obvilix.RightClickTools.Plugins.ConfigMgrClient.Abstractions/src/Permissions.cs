/*
 * Permission names that plugin actions pass as RequiredPermission in their action attributes.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;

public static class Permissions
{
    public const string ClientInformation = "ClientInformation";
    public const string RerunDeployment = "RerunDeployment";
}
