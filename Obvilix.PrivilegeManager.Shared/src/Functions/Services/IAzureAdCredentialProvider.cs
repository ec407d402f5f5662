using System;
using Microsoft.Identity.Client;

namespace Obvilix.PrivilegeManager.Shared.Functions.Services
{
    public interface IAzureAdCredentialProvider
    {
        /// <summary>
        /// Signs the user in to the tenant with the app registration; false, with the reason in
        /// error, when the sign-in is refused.
        /// </summary>
        bool ValidateCredentials(Guid tenantId, Guid applicationId, string userName, string password, out string error);
    }

    /// <summary>
    /// Checks a user name and password against the cloud directory with the resource owner password
    /// flow of the tenant's public client app registration.
    /// </summary>
    public class AzureAdCredentialProvider : IAzureAdCredentialProvider
    {
        private static readonly string[] Scopes = { "User.Read" };

        public bool ValidateCredentials(Guid tenantId, Guid applicationId, string userName, string password, out string error)
        {
            try
            {
                var application = PublicClientApplicationBuilder.Create(applicationId.ToString())
                    .WithTenantId(tenantId.ToString())
                    .Build();

                var result = application.AcquireTokenByUsernamePassword(Scopes, userName, password)
                    .ExecuteAsync().GetAwaiter().GetResult();

                error = null;
                return !string.IsNullOrEmpty(result?.AccessToken);
            }
            catch (MsalException ex)
            {
                error = ex.Message;
                return false;
            }
        }
    }
}
