/*
 * Configuration page control whose constructor only loads its XAML layout; it sets no DataContext,
 * so bindings use one inherited or set in XAML.
 */
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugin.Configure.Pages.ConfigMgr
{
    /// <summary>
    /// Interaction logic for ConfigMgrSiteConfigurationView.xaml
    /// </summary>
    public partial class ConfigMgrSiteConfigurationView : UserControl
    {
        public ConfigMgrSiteConfigurationView()
        {
            InitializeComponent();
        }
    }
}
