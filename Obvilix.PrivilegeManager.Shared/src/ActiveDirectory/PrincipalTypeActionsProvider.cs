/*
 * Maps a PrincipalType to the action object for that kind of principal, with one factory for Azure
 * AD, which hands each action the Graph client, and one for on-premises AD, whose actions take no
 * arguments. Group, Device and User are the only handled values; any other throws
 * NotImplementedException naming the value.
 */
using System;
using Microsoft.Graph;
using Obvilix.Odyssey.Dto.ActiveDirectory;

namespace Obvilix.PrivilegeManager.Shared.ActiveDirectory;

public class PrincipalTypeActionsProvider : IPrincipalTypeActionsProvider
{
    public IPrincipalTypeAzureADActions AzureADActions(GraphServiceClient client,
        Obvilix.Odyssey.Dto.ActiveDirectory.PrincipalType principalType)
    {
        return principalType switch
        {
            Obvilix.Odyssey.Dto.ActiveDirectory.PrincipalType.Group => new PrincipalTypeAzureADActions.AzureADGroupActions(client),
            Obvilix.Odyssey.Dto.ActiveDirectory.PrincipalType.Device => new PrincipalTypeAzureADActions.AzureADDeviceActions(client),
            Obvilix.Odyssey.Dto.ActiveDirectory.PrincipalType.User => new PrincipalTypeAzureADActions.AzureADUserActions(client),
            _ => throw new NotImplementedException(
                $"{nameof(IPrincipalTypeAzureADActions)} does not have implementation for {nameof(PrincipalType)}.{principalType}")
        };
    }

    /// <summary>
    /// A new action object is created on every call.
    /// </summary>
    public IPrincipalTypeADActions ADActions(PrincipalType principalType)
    {
        return principalType switch
        {
            PrincipalType.Group => new PrincipalTypeADActions.ADGroupActions(),
            PrincipalType.Device => new PrincipalTypeADActions.ADDeviceActions(),
            PrincipalType.User => new PrincipalTypeADActions.ADUserActions(),
            _ => throw new NotImplementedException(
                $"{nameof(IPrincipalTypeADActions)} does not have implementation for {nameof(PrincipalType)}.{principalType}")
        };
    }
}
