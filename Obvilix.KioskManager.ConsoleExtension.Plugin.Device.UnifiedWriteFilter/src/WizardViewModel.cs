/*
 * Holds what a wizard window binds to: the current step controller, a title and a finish command.
 * Only CurrentNode raises PropertyChanged, so swapping steps updates the view, but changes to
 * Title or Finish after binding are not announced.
 */
using System.ComponentModel;
using System.Windows.Input;
using Obvilix.WPF.Wizard;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter
{
    public class WizardViewModel : INotifyPropertyChanged
    {
        private IWizardNodeController _currentNode;
        public IWizardNodeController CurrentNode
        {
            get => _currentNode;
            set
            {
                _currentNode = value;
                OnPropertyChanged(nameof(CurrentNode));
            }
        }
        public string Title { get; set; }
        public event PropertyChangedEventHandler PropertyChanged;
        public ICommand Finish { get; set; }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
