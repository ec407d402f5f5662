using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugins.Runner.MissingParameters;
using Obvilix.Core.Plugins.BuilderAction.Abstractions;
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using Obvilix.WPF.Wizard;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner.MissingParametersPage
{
    /// <summary>
    /// Wizard node that asks for the custom input parameters of the selected builder action.
    /// </summary>
    public class MissingParametersController : WizardNodeControllerBase
    {
        private readonly IObvilixClientFactory _clientFactory;
        private readonly MissingParametersViewModel _vm = new MissingParametersViewModel { Title = "Enter the action's parameters" };

        public MissingParametersController(IObvilixClientFactory clientFactory, ICommand finish)
        {
            _clientFactory = clientFactory;
            Finish = finish;
            _vm.PropertyChanged += (s, e) => OnPropertyChanged(nameof(IsInputComplete));
            Page = new MissingParametersPage { DataContext = _vm };
        }

        public override bool IsInputComplete => _vm.Items.All(x => x.IsValid);

        /// <summary>
        /// Shows copies of the action's custom start parameters.
        /// </summary>
        public void SetAction(BuilderAction action)
        {
            _vm.Items.Clear();
            foreach (var parameter in action?.Graph?.Start?.InputParameters?.Where(x => x.Custom) ?? Enumerable.Empty<InputParameterBuilder>())
            {
                _vm.Items.Add(parameter.Copy());
            }

            OnPropertyChanged(nameof(IsInputComplete));
        }

        public IList<InputParameterBuilder> GetParameters() => _vm.Items.ToList();
    }
}
