/*
 * Holds the directory and application Guids of an Azure AD app registration.
 */
using System;

namespace Obvilix.PrivilegeManager.Dto.Responses
{
    public class AzureADAppRegistration
    {
        public AzureADAppRegistration() { }

        public Guid DirectoryId { get; set; }
        public Guid ApplicationId { get; set; }
    }
}
