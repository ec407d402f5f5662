namespace Obvilix.PrivilegeManager.Shared.ActiveDirectory;

/// <summary>
/// Per principal type actions against the cloud directory through Graph.
/// </summary>
public interface IPrincipalTypeAzureADActions
{
}
