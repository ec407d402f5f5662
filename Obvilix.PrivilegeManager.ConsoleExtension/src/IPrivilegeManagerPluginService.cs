using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Shared;

namespace Obvilix.PrivilegeManager.ConsoleExtension.Plugins
{
    /// <summary>
    /// Builds the view models of the two device tools (with the user's permissions and the licence) and shows their
    /// windows.
    /// </summary>
    public interface IPrivilegeManagerPluginService
    {
        Task<IPrivilegeManagerPluginViewModel> CreateRetrievePasswordViewModelAsync(ConfigMgrObject computer);
        Task<IPrivilegeManagerPluginViewModel> CreateActivationCodeViewModelAsync(ConfigMgrObject computer);
        void ShowRetrievePasswordWindow(IPrivilegeManagerPluginViewModel viewModel);
        void ShowCreateActivationCodeWindow(IPrivilegeManagerPluginViewModel viewModel);
    }

    /// <summary>
    /// A Privilege Manager tool window's view model.
    /// </summary>
    public interface IPrivilegeManagerPluginViewModel
    {
    }
}
