/*
 * Code-behind for a list input; its base class and layout come from the XAML half, and its one
 * handler inspects newly selected default values.
 */
namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Controls.Inputs
{
    /// <summary>
    /// Interaction logic for CustomListInputControl.xaml
    /// </summary>
    public partial class CustomListInputControl
    {
        public CustomListInputControl()
        {
            InitializeComponent();
        }

        private void cboDefaultValue_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                foreach (var AddedItem in e.AddedItems)
                {
                    // Passes when CustomStringListParameterItem equals or derives from the item's
                    // runtime type; the first failing item ends the handler.
                    if (!AddedItem.GetType().IsAssignableFrom(
                            typeof(Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph
                                .CustomStringListParameterItem)))
                    {
                        return;
                    }
                }
            }

        }
    }
}
