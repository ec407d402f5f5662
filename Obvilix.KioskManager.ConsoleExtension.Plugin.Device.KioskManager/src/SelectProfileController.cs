/*
 * Wizard step that lets the user pick a kiosk profile from the list that
 * SelectProfilePageViewModel loads. It reports changes of the selection as changes of
 * IsInputComplete and gives later steps the chosen profile's name and text.
 */
using System.ComponentModel;
using System.Windows.Controls;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.WPF.Wizard;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.KioskManager
{
    public class SelectProfileController : WizardNodeControllerBase
    {
        private readonly SelectProfilePageViewModel _vm;
        private IWizardNodeController _next;

        public override bool IsInputComplete
        {
            // Complete only when a profile is selected and its name is not empty.
            get => (_vm?.SelectedProfile == null) ? false : !string.IsNullOrEmpty(_vm?.SelectedProfile.Name);
        }

        public override IWizardNodeController Next
        {
            get => (_vm == null || _vm.SelectedProfile == null || !string.IsNullOrEmpty(_vm.SelectedProfile.Name)) ? _next : null;
            set => _next = value;
        }

        public SelectProfileController(string title, string description, IObvilixClientFactory clientFactory, ILogger logger, bool enableRightClick = false)
        {
            Page = new SelectProfilePage();
            // The view model starts loading profiles as soon as it is built; with enableRightClick
            // the list also keeps profiles whose text is empty.
            _vm = new SelectProfilePageViewModel(title, description, clientFactory, logger)
            {
                RightClickEnabled = enableRightClick
            };
            _vm.PropertyChanged += Vm_PropertyChanged;
            Page.DataContext = _vm;
        }

        private void Vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SelectProfilePageViewModel.SelectedProfile))
            {
                OnPropertyChanged(nameof(IsInputComplete));
            }
        }

        public string GetProfile()
        {
            // Returns null when nothing is selected.
            return _vm.SelectedProfile?.Profile;
        }

        public string GetProfileName()
        {
            return _vm.SelectedProfile?.Name;
        }
    }
}
