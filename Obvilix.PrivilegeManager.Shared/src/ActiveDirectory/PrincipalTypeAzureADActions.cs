using Microsoft.Graph;

namespace Obvilix.PrivilegeManager.Shared.ActiveDirectory;

/// <summary>
/// Each nested class holds the Graph client its principal type works through.
/// </summary>
public class PrincipalTypeAzureADActions
{
    public class AzureADGroupActions : IPrincipalTypeAzureADActions
    {
        protected readonly GraphServiceClient _client;

        public AzureADGroupActions(GraphServiceClient client)
        {
            _client = client;
        }
    }

    public class AzureADDeviceActions : IPrincipalTypeAzureADActions
    {
        protected readonly GraphServiceClient _client;

        public AzureADDeviceActions(GraphServiceClient client)
        {
            _client = client;
        }
    }

    public class AzureADUserActions : IPrincipalTypeAzureADActions
    {
        protected readonly GraphServiceClient _client;

        public AzureADUserActions(GraphServiceClient client)
        {
            _client = client;
        }
    }
}
