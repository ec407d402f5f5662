/*
 * A WPF window with no behavior beyond loading its XAML markup.
 */
namespace Obvilix.RightClickTools.Plugin.SecurityScopes
{
    public partial class Security_Scopes : System.Windows.Window
    {
        public Security_Scopes()
        {
            // Builds the markup's elements; named element fields stay null until then.
            InitializeComponent();
        }
    }
}
