using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Extensions.Logging;
using Microsoft.Win32;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugins.Builder.ViewModel;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder
{
    /// <summary>
    /// The builder window: saved actions, the plug-in action tree (dragged onto the graph), the graph and the
    /// settings of the selected node or edge. It carries out the view model's save, load, import, export and help
    /// requests, which need the graph or a dialog.
    /// </summary>
    public partial class MainWindow : Window
    {
        private readonly ILogger<MainWindow> _logger;
        private MainViewModel _context;

        public MainWindow(IObvilixClientFactory clientFactory, ILogger<MainWindow> logger)
        {
            _logger = logger;
            ClientFactory = clientFactory;
            InitializeComponent();
            Graph.PropertyChanged += Graph_PropertyChanged;
        }

        public IObvilixClientFactory ClientFactory { get; }

        public MainViewModel Context
        {
            get => _context;
            set
            {
                if (_context != null)
                {
                    _context.RequestSave -= Context_RequestSave;
                    _context.RequestLoad -= Context_RequestLoad;
                    _context.RequestExport -= Context_RequestExport;
                    _context.RequestImport -= Context_RequestImport;
                    _context.RequestHelp -= Context_RequestHelp;
                    _context.RequestCommunityHub -= Context_RequestCommunityHub;
                }

                _context = value;
                DataContext = value;

                if (_context != null)
                {
                    _context.RequestSave += Context_RequestSave;
                    _context.RequestLoad += Context_RequestLoad;
                    _context.RequestExport += Context_RequestExport;
                    _context.RequestImport += Context_RequestImport;
                    _context.RequestHelp += Context_RequestHelp;
                    _context.RequestCommunityHub += Context_RequestCommunityHub;
                }
            }
        }

        /// <summary>
        /// Marks the selected action as changed (a control changed part of the graph).
        /// </summary>
        public void FlagUnsavedChanges()
        {
            if (Context != null)
                Context.UnsavedChanges = true;
        }

        private void Graph_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "Save")
                FlagUnsavedChanges();
        }

        private void Context_RequestSave(object sender, EventArgs e) => Context.SaveGraph(Graph.Save());

        private void Context_RequestLoad(object sender, EventArgs e)
        {
            Graph.Start = Context.PluginTreeViewModel?.StartNode;
            Graph.Load(Context.SelectedAction?.Graph);
        }

        private void Context_RequestExport(object sender, EventArgs e)
        {
            var dialog = new SaveFileDialog { Filter = "Builder action (*.xml)|*.xml", FileName = Context.SelectedAction?.Name };
            if (dialog.ShowDialog(this) == true)
                File.WriteAllText(dialog.FileName, Context.ExportGraph());
        }

        private void Context_RequestImport(object sender, EventArgs e)
        {
            var dialog = new OpenFileDialog { Filter = "Builder action (*.xml)|*.xml" };
            if (dialog.ShowDialog(this) == true)
                Context.ImportGraph(File.ReadAllText(dialog.FileName));
        }

        private void Context_RequestHelp(object sender, EventArgs e) => OpenUrl(Context.HelpUrl);

        private void Context_RequestCommunityHub(object sender, EventArgs e) => OpenUrl(Context.CommunityHubUrl);

        private void OpenUrl(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
                return;

            try
            {
                Process.Start(url);
            }
            catch (Exception ex)
            {
                _logger?.LogError(ex, "Failed to open {Url}", url);
            }
        }

        private void PluginTree_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            if (e.LeftButton == MouseButtonState.Pressed && PluginTree.SelectedItem is ObvilixActionViewModel action)
                DragDrop.DoDragDrop(PluginTree, action, DragDropEffects.Copy);
        }

        private void Graph_Drop(object sender, DragEventArgs e)
        {
            var data = e.Data.GetData(Graph.DataType);
            if (data != null)
                Graph.DropObject(data, e.GetPosition(Graph));
        }
    }
}
