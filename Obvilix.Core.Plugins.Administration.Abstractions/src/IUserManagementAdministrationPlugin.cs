/*
 * Declares the Administration plugin contract, which has one server action: inviting a cloud user
 * by email, first name and last name for a calling principal, with a task of ObvilixResult as the
 * result.
 */
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Common.Authentication;
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Threading.Tasks;

namespace Obvilix.Core.Plugins.Administration.Abstractions;

[Plugin("Administration")]
public interface IUserManagementAdministrationPlugin : IObvilixServerPluginInterface
{
    /// <summary>
    /// The action requires the Enterprise license type and sets HideFromBuilderAction; only the
    /// three string arguments carry InputParameter names.
    /// </summary>
    [ServerAction(LicenseType.Enterprise, Name = "InviteObvilixCloudUser", HideFromBuilderAction = true)]
    public Task<ObvilixResult> InviteObvilixCloudUser([InputParameter("Email")] string email, [InputParameter("FirstName")] string firstName, [InputParameter("LastName")] string lastName, IObvilixPrincipal user);
}
