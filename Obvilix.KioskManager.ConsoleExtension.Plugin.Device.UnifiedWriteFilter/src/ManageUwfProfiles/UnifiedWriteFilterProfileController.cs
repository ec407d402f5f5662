/*
 * Wizard node that hosts the profile editing page. LoadVM must run before GetProfile, since
 * GetProfile reads the view model it stores; each LoadVM call replaces the page with a new one
 * bound to that view model.
 */
using Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions;
using Obvilix.WPF.Wizard;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter.ManageUwfProfiles
{
    public class UnifiedWriteFilterProfileController : WizardNodeControllerBase
    {
        private UnifiedWriteFilterProfileViewModel _vm;

        public UnifiedWriteFilterProfileController()
        {
        }

        public void LoadVM(UnifiedWriteFilterProfileViewModel vm)
        {
            _vm = vm;

            Page = new UnifiedWriteFilterProfilePage {DataContext = _vm};
        }

        public UnifiedWriteFilterProfile GetProfile()
        {
            return _vm.ToProfile();
        }
    }
}
