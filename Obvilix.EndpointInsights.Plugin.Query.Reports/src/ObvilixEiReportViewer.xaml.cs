/*
 * Hosts a WinForms ReportViewer in a WPF window and replaces report drillthrough with a context
 * menu. When a drillthrough target carries a computer or user parameter, the handler copies those
 * values into the window's ReportViewerViewModel, cancels the navigation and opens LeftMenu. The
 * Opened handler then adds a "Navigate to Report" item bound to the view model's command. The view
 * model must already be the DataContext before a drillthrough fires, because the handler reads it
 * from there.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms.Integration;
using Microsoft.Reporting.WinForms;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;

namespace Obvilix.EndpointInsights.Plugin.Query.Reports
{
    /// <summary>
    /// Interaction logic for ObvilixEiReportViewer.xaml
    /// </summary>
    public partial class ObvilixEiReportViewer : Window
    {
        /// <summary>
        /// Cached on each drillthrough so the Opened handler can bind its menu item to the same
        /// view model.
        /// </summary>
        private ReportViewerViewModel vm;
        private readonly IDeviceContextMenuViewModel _deviceContextMenuViewModel;
        private readonly IUserContextMenuViewModel _userContextMenuViewModel;
        public ObvilixEiReportViewer(IDeviceContextMenuViewModel deviceContextMenuViewModel, IUserContextMenuViewModel userContextMenuViewModel)
        {
            InitializeComponent();
            _deviceContextMenuViewModel = deviceContextMenuViewModel;
            _userContextMenuViewModel = userContextMenuViewModel;
        }

        private void ReportViewer_Drillthrough(object sender, DrillthroughEventArgs e)
        {
            vm = DataContext as ReportViewerViewModel;
            var parameters = e.Report.GetParameters();
            // Clearing both names first stops values from an earlier drillthrough from surviving
            // when the new report lacks one of the parameters.
            vm.ComputerName = null;
            vm.UserName = null;
            // Set the report query parameters
            foreach (ReportParameterInfo param in parameters)
            {
                // Either the name "PC" or the prompt "Computer Name" marks the computer parameter;
                // only the first value is taken, and a parameter with no values gives null.
                if (param.Name == "PC" || param.Prompt == "Computer Name")
                {
                    vm.ComputerName = param.Values.FirstOrDefault();
                } 
                else if(param.Name == "User")
                {
                    vm.UserName = param.Values.FirstOrDefault();
                }
            }


            if (!string.IsNullOrEmpty(vm.ComputerName) || !string.IsNullOrEmpty(vm.UserName))
            {
                // Determine if the context menu should be shown since only the native report will have a drillthrough link and other reports don't want the context menu to pop up.
                if(ObvilixReportViewer.ServerReport.ReportPath != e.ReportPath)
                {
                    vm.IsReport = true;
                }
                else
                {
                    vm.IsReport = false;
                }

                vm.Drillthrough = e;
                // Detaching before attaching keeps a single Opened subscription however many
                // drillthroughs occur.
                LeftMenu.Opened -= ConfigMgrContextMenu_Opened;
                LeftMenu.Opened += ConfigMgrContextMenu_Opened;

                LeftMenu.IsOpen = true;
                // Cancelling stops the viewer's own navigation; the menu offers it instead through
                // NavigateToReport, with the event kept in vm.Drillthrough.
                e.Cancel = true;
            }
        }

        private void ConfigMgrContextMenu_Opened(object sender, RoutedEventArgs e)
        {
            // Any earlier copy, found by its Tag, is removed so repeated openings leave only one
            // "Navigate to Report" item.
            var existingItem = LeftMenu.Items.OfType<MenuItem>().FirstOrDefault(i => "Navigate to Report".Equals(i.Tag));
            if (existingItem != null)
            {
                LeftMenu.Items.Remove(existingItem);
            }
            MenuItem NavigateReportItem = new MenuItem() { Header = "Navigate to Report", Tag = "Navigate to Report", Command = vm.NavigateToReport };
            LeftMenu.Items.Add(NavigateReportItem);

            LeftMenu.Items.SortDescriptions.Clear();
            // Sorting by Tag in descending order decides where the new item sits among the menu's
            // existing items.
            LeftMenu.Items.SortDescriptions.Add(new System.ComponentModel.SortDescription("Tag", System.ComponentModel.ListSortDirection.Descending));

            LeftMenu.IsOpen = true;
        }
    }
}
