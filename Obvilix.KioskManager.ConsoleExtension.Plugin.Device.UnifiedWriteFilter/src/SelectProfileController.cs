/*
 * Connects the profile selection page to the wizard. The constructor builds the page and its view
 * model, and the controller exposes IsInputComplete and the chosen profile. Changes to the view
 * model's SelectedProfile or Executing are raised again as IsInputComplete, so anything watching
 * that property sees each change.
 */
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.WPF.Wizard;
using Microsoft.Extensions.Logging;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter
{
    public class SelectProfileController : WizardNodeControllerBase
    {
        private readonly ILogger<SelectProfilePageViewModel> _logger;
        private readonly ILogger<UnifiedWriteFilterProfileViewModel> _unifiedlogger;
        private readonly SelectProfilePageViewModel _vm;
        /// <summary>
        /// True only when a profile is selected and no background action is running. During a
        /// reload Executing is true, so this is false even while a profile is selected.
        /// </summary>
        public override bool IsInputComplete
        {
            get
            {
                return _vm.SelectedProfile != null && !_vm.Executing;
            }
        }

        public SelectProfileController(string title, string description,       
            IObvilixClientFactory clientFactory, ILogger<SelectProfilePageViewModel> logger, ILogger<UnifiedWriteFilterProfileViewModel> unifiedlogger, bool enableRightClick = false
            )
        {
            _logger = logger;
            _unifiedlogger = unifiedlogger;
            Page = new SelectProfilePage();
            // The view model's constructor starts the first profile load, so the list fills in
            // after this controller has been constructed.
            _vm = new SelectProfilePageViewModel(title, description, clientFactory, _logger, _unifiedlogger)
            {
                RightClickEnabled = enableRightClick
            };
            _vm.PropertyChanged += _vm_PropertyChanged;
            Page.DataContext = _vm;
        }

        private void _vm_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only these two view model properties feed IsInputComplete; all other property
            // changes are ignored here.
            if (e.PropertyName == "SelectedProfile" || e.PropertyName == "Executing")
            {
                OnPropertyChanged("IsInputComplete");
            }
        }

public Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions.UnifiedWriteFilterProfile GetProfile()
{
    // Builds a fresh profile from the selected view model on every call, or returns null when
    // nothing is selected.
    return _vm.SelectedProfile != null ? _vm.SelectedProfile.ToProfile() : null;
}

public string GetProfileName()
{
    return _vm.SelectedProfile?.Name;
}
    }
}
