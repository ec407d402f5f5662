/*
 * A WPF window whose code-behind adds no behaviour beyond loading its XAML-defined content.
 */
using System.Windows;
using System.Windows.Controls;
using System.Management;
using System.Windows.Media.Animation;
using Microsoft.Win32;
using System.Windows.Threading;

namespace Obvilix.RightClickTools.Plugin.Content.ApplicationRevisionHistory
{
    /// <summary>
    /// Logique d'interaction pour ApplicationRevisionHistory.xaml
    /// </summary>
    public partial class ApplicationRevisionHistory : Window
    {
        public ApplicationRevisionHistory()
        {
            // InitializeComponent builds the markup's elements, so named controls stay null until
            // this call has run.
            this.InitializeComponent();
        }
    }
}
