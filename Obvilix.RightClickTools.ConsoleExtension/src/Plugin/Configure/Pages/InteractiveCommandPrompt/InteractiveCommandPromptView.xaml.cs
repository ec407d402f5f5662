/*
 * Code-behind whose constructor only loads the view's XAML-declared layout through
 * InitializeComponent.
 */
namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.Configure.Pages.InteractiveCommandPrompt {
    public partial class InteractiveCommandPromptView {
        public InteractiveCommandPromptView() => this.InitializeComponent();
    }
}
