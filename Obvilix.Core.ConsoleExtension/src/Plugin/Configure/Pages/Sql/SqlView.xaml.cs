using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugin.Configure.Pages.Sql
{
    /// <summary>
    /// The SQL configuration page; DataContext is an <see cref="ISqlViewModel"/>.
    /// </summary>
    public partial class SqlView : UserControl
    {
        public SqlView()
        {
            InitializeComponent();
        }
    }
}
