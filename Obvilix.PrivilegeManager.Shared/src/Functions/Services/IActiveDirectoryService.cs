using System;
using System.DirectoryServices.AccountManagement;
using System.Linq;
using System.Security.Principal;
using Microsoft.Extensions.Logging;
using Obvilix.PrivilegeManager.Shared.ActiveDirectory;

namespace Obvilix.PrivilegeManager.Shared.Functions.Services
{
    public interface IActiveDirectoryService
    {
        void AddUserInBuiltInAdministratorsGroup(string domain, string userName);
        string TranslateToNTAccount(string sid);
        bool ValidateADCredentials(string domain, string userName, string password);
        bool ValidateAzureADCredentials(Guid directoryId, Guid applicationId, string userName, string password, out string error);
    }

    public class ActiveDirectoryService : IActiveDirectoryService
    {
        private readonly IDirectoryEntryProvider _directoryEntryProvider;
        private readonly IAzureAdCredentialProvider _azureAdCredentialProvider;
        private readonly ILogger<ActiveDirectoryService> _logger;

        public ActiveDirectoryService(IDirectoryEntryProvider directoryEntryProvider,
            IAzureAdCredentialProvider azureAdCredentialProvider,
            ILogger<ActiveDirectoryService> logger)
        {
            _directoryEntryProvider = directoryEntryProvider;
            _azureAdCredentialProvider = azureAdCredentialProvider;
            _logger = logger;
        }

        /// <summary>
        /// Adds DOMAIN\user to the local Administrators group, found by its well-known SID so the
        /// localized group name does not matter. A user already in the group is left as is.
        /// </summary>
        public void AddUserInBuiltInAdministratorsGroup(string domain, string userName)
        {
            var administrators = new SecurityIdentifier(WellKnownSidType.BuiltinAdministratorsSid, null)
                .Translate(typeof(NTAccount)).Value.Split('\\').Last();
            var memberPath = "WinNT://" + domain + "/" + userName;

            using (var local = _directoryEntryProvider.GetLocalComputer())
            using (var group = local.FindChild(administrators, "group"))
            {
                if (group.IsMember(memberPath))
                {
                    _logger.LogInformation("AddUserInBuiltInAdministratorsGroup(): {Member} is already in {Group}", memberPath, administrators);
                    return;
                }

                group.Add(memberPath);
                _logger.LogInformation("AddUserInBuiltInAdministratorsGroup(): Added {Member} to {Group}", memberPath, administrators);
            }
        }

        /// <summary>
        /// "S-1-5-32-544" gives "BUILTIN\Administrators"; an unknown SID throws.
        /// </summary>
        public string TranslateToNTAccount(string sid)
        {
            return new SecurityIdentifier(sid).Translate(typeof(NTAccount)).Value;
        }

        public bool ValidateADCredentials(string domain, string userName, string password)
        {
            using (var context = new PrincipalContext(ContextType.Domain, domain))
            {
                return context.ValidateCredentials(userName, password);
            }
        }

        public bool ValidateAzureADCredentials(Guid directoryId, Guid applicationId, string userName, string password, out string error)
        {
            return _azureAdCredentialProvider.ValidateCredentials(directoryId, applicationId, userName, password, out error);
        }
    }
}
