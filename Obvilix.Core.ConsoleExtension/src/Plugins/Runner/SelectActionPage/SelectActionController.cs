using System.ComponentModel;
using System.Windows.Input;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.Plugins.BuilderAction.Abstractions;
using Obvilix.WPF.Wizard;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner.SelectActionPage
{
    /// <summary>
    /// First runner wizard node: pick a saved builder action of the menu's category. Each new selection runs
    /// <c>selectionChanged</c>, which rewires the following pages for the action.
    /// </summary>
    public class SelectActionController : WizardNodeControllerBase
    {
        private readonly SelectActionViewModel _vm;
        private readonly ICommand _selectionChanged;

        public SelectActionController(string title, string description, string category, IObvilixClientFactory clientFactory,
            ICommand selectionChanged, ICommand finish, ILogger<SelectActionViewModel> logger)
        {
            _selectionChanged = selectionChanged;
            Finish = finish;
            _vm = new SelectActionViewModel(title, description, category, clientFactory, logger);
            _vm.PropertyChanged += Vm_PropertyChanged;
            Page = new SelectActionPage { DataContext = _vm };
        }

        public override bool IsInputComplete => _vm.SelectedAction != null;

        public BuilderAction GetAction() => _vm.SelectedAction;

        private void Vm_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(SelectActionViewModel.SelectedAction))
                return;

            if (_vm.SelectedAction != null && _selectionChanged?.CanExecute(null) == true)
                _selectionChanged.Execute(null);

            OnPropertyChanged(nameof(IsInputComplete));
        }
    }
}
