/*
 * Implements IRunnerWizardViewModel with a fixed title and a new FakeWizardNodeController as the
 * current node.
 */
using Obvilix.Core.ConsoleExtension.Plugins.Runner;
using Obvilix.WPF.Wizard;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.Fakes
{
    internal class FakeRunnerWizardViewModel : IRunnerWizardViewModel
    {
        public IWizardNodeController CurrentNode { get; set; } = new FakeWizardNodeController();

        public string Title { get; set; } = "The Title";
    }
}
