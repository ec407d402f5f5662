using System.Windows.Input;
using Obvilix.WPF.Wizard;

namespace EvviBex.Plugins.LabManager
{
    /// <summary>
    /// Data context of the lab-manager window: the wizard node shown first and the finish command.
    /// </summary>
    public class MainViewModel
    {
        public IWizardNodeController CurrentNode { get; set; }

        public ICommand Finish { get; set; }
    }
}
