/*
 * Window that only loads its markup; its layout and bindings come from the XAML and from whatever
 * data context is assigned when it is shown.
 */
using System.Windows;

namespace Obvilix.EndpointInsights.Plugin.Query.Reports
{
    /// <summary>
    /// Interaction logic for ReportingPointSettingsWindow.xaml
    /// </summary>
    public partial class ReportingPointSettingsWindow : Window
    {
        public ReportingPointSettingsWindow()
        {
            InitializeComponent();
           
        }
    }
}
