/*
 * Holds the wizard's current node and title as properties whose setters go through
 * ObservableObject's SetProperty rather than assigning the fields directly.
 */
using Obvilix.Core.Common.Reactive;
using Obvilix.WPF.Wizard;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner
{
    public class RunnerWizardViewModel : ObservableObject, IRunnerWizardViewModel
    {
        private IWizardNodeController _currentNode;
        private string _title;

        public IWizardNodeController CurrentNode 
        {
            get => _currentNode; 
            set => SetProperty(ref _currentNode, value); 
        }

        public string Title 
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }
    }
}
