/*
 * A window that shows content status. Its constructor builds a ContentStatus_ViewModel from the
 * software, server and namespace values it is given, and assigns it through Context. That setter
 * binds the view model as the DataContext and subscribes to its RequestClose event, so either the
 * view model or the close button can close the window.
 */
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using System;
using System.Windows;

namespace Obvilix.RightClickTools.Plugin.Content
{
    /// <summary>
    /// Interaction logic for ContentStatus.xaml
    /// </summary>
    public partial class ContentStatus : Window
    {
        public IViewModel Context
        {
            get
            {
                return _context;
            }
            set
            {
                _context = value;
                _context.RequestClose += _context_RequestClose;
                DataContext = _context;
            }
        }

        private void _context_RequestClose(object sender, EventArgs e)
        {
            Close();
        }

        private IViewModel _context;

        /// <summary>
        /// packageId defaults to empty; the base plugin fills it only for software type "2".
        /// </summary>
        public ContentStatus(string softwareName, string softwareType, string server, string strNamespace, IObvilixClientFactory clientFactory, IPluginExecutor pluginExecutor, string packageId = "")
        {
            InitializeComponent();
            // Assigning through the property rather than the field is what binds the view model
            // and hooks up RequestClose.
            Context = new ContentStatus_ViewModel(softwareName, softwareType, server, strNamespace, clientFactory, pluginExecutor, packageId);
        }

        private void Btn_Close_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
