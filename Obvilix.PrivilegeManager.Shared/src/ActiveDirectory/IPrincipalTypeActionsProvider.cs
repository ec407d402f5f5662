using Microsoft.Graph;
using Obvilix.Odyssey.Dto.ActiveDirectory;

namespace Obvilix.PrivilegeManager.Shared.ActiveDirectory;

public interface IPrincipalTypeActionsProvider
{
    IPrincipalTypeAzureADActions AzureADActions(GraphServiceClient client, PrincipalType principalType);
    IPrincipalTypeADActions ADActions(PrincipalType principalType);
}
