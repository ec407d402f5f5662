/*
 * Code-behind for the runner wizard window that carries the chosen action forward. Before each
 * navigation it looks back from the page being left for the action-selection step. When the
 * destination is the missing-parameters page, it gives that page the step's action.
 */
using Obvilix.Core.ConsoleExtension.Plugins.Runner.MissingParametersPage;
using Obvilix.Core.ConsoleExtension.Plugins.Runner.SelectActionPage;
using Obvilix.WPF.Wizard;
using System.Windows;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner
{
    /// <summary>
    /// Interaction logic for RunnerWizard.xaml
    /// </summary>
    public partial class RunnerWizard : Window
    {
        public RunnerWizard()
        {
            InitializeComponent();
            Wizard.PreviewNavigationChanged += Wizard_PreviewNavigationChanged;
        }

        private void Wizard_PreviewNavigationChanged(object sender, PreviewNavigationChangedEventArgs e)
        {
            //Find if we navigate away from the 'select action page'
            IWizardNodeController parent = e.OldNode;
            SelectActionController selectedAction = parent as SelectActionController;
            // Walks back through the Previous links until a SelectActionController is found or the
            // chain ends, so leaving a later page still finds the selection.
            while (selectedAction == null && parent != null)
            {
                parent = parent.Previous;
                selectedAction = parent as SelectActionController;
            }
            MissingParametersController newNode = e.NewNode as MissingParametersController;
            // Nothing is set if no selection step precedes the old page, or if the new page is of
            // another kind.
            if (selectedAction != null && newNode != null)
            {
                newNode.SetAction(selectedAction.GetAction());
            }
        }
    }
}
