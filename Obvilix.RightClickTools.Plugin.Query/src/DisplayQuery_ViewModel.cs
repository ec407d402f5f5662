using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.RightClickTools.Plugin.Query
{
    /// <summary>
    /// Drives the Quick Query window: shows a saved ConfigMgr query, lets the user fill its prompted values and limit it
    /// to a collection, runs it, and saves it (or a copy).
    /// </summary>
    public class DisplayQuery_ViewModel
    {
        private readonly ILogger<DisplayQuery_ViewModel> _logger;
        private readonly Dictionary<string, TextBox> _parameterBoxes = new Dictionary<string, TextBox>();
        private IObvilixClientFactory _clientFactory;
        private Query_Viewer _window;
        private string _siteServer;
        private string _siteCode;
        private List<Folder> _folders = new List<Folder>();
        private List<Collection> _collections = new List<Collection>();
        private List<SMS_ObjectContainerItem> _containerItems = new List<SMS_ObjectContainerItem>();

        public DisplayQuery_ViewModel(ILogger<DisplayQuery_ViewModel> logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// The query shown; EditedQueryText holds the text as the user edited it.
        /// </summary>
        public SMS_Query QueryInfo { get; set; }

        /// <summary>
        /// Opens the window for the saved query of that name.
        /// </summary>
        public async Task DisplayQuery(string queryName, string siteServer, string siteCode, IObvilixClientFactory clientFactory)
        {
            _siteServer = siteServer;
            _siteCode = siteCode;
            _clientFactory = clientFactory;

            var client = clientFactory.CreateClient();
            QueryInfo = (await client.RunActionWithMultipleResults<SMS_Query>("ConfigMgrServer", "GetQueries", new List<Dictionary<string, object>>
            {
                new Dictionary<string, object> { { "SmsProvider", siteServer }, { "SiteCode", siteCode }, { "QueryName", queryName } }
            }))?.FirstOrDefault(q => q.Name == queryName);

            if (QueryInfo == null)
            {
                MessageBox.Show($"The query '{queryName}' was not found.", "Quick Query");
                return;
            }

            QueryInfo.EditedQueryText = QueryInfo.Expression;

            _window = new Query_Viewer { viewModel = this };
            _window.lblQueryName.Content = QueryInfo.Name;
            _window.txtQuery.Text = QueryInfo.Expression;
            _window.btnRunQuery.Click += async (s, e) => await RunQuery();
            _window.btnSave.Click += async (s, e) => await Save();
            _window.btnSaveAs.Click += async (s, e) => await SaveAs();

            foreach (var parameter in QueryInfo.Parameters ?? new List<string>())
            {
                var box = new TextBox { Margin = new Thickness(2) };
                box.TextChanged += (s, e) => ModifyQueryText();
                _parameterBoxes[parameter] = box;
                _window.panelParameters.Children.Add(new Label { Content = parameter });
                _window.panelParameters.Children.Add(box);
            }

            _window.expanderParameters.IsExpanded = _parameterBoxes.Count > 0;
            _window.Show();

            await LoadCollections(client);
        }

        private async Task LoadCollections(IObvilixClient client)
        {
            _window.ProgressBarCollection.IsIndeterminate = true;
            try
            {
                var userQuery = QueryText.IsUserQuery(QueryInfo.TargetClassName);
                _folders = (userQuery
                    ? await client.GetUserCollectionFolders(_siteServer, _siteCode, "")
                    : await client.GetDeviceCollectionFolders(_siteServer, _siteCode, ""))?.ToList() ?? new List<Folder>();
                _collections = (userQuery
                    ? await client.GetAllUserCollections(_siteServer, _siteCode)
                    : await client.GetAllDeviceCollections(_siteServer, _siteCode))?.ToList() ?? new List<Collection>();
                _containerItems = (await client.RunActionWithMultipleResults<SMS_ObjectContainerItem>("ConfigMgrServer", "GetObjectContainerItems", new List<Dictionary<string, object>>
                {
                    new Dictionary<string, object> { { "SmsProvider", _siteServer }, { "SiteCode", _siteCode } }
                }))?.ToList() ?? new List<SMS_ObjectContainerItem>();

                var root = new TreeViewItem { Header = "Root", Tag = "0", IsExpanded = true };
                AddFolders(root, "0");
                _window.listCollectionFolders.Items.Add(root);
                _window.TextProgressBarCollection.Content = $"{_collections.Count} collections";
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Reading collections failed");
                _window.TextProgressBarCollection.Content = e.Message;
            }
            finally
            {
                _window.ProgressBarCollection.IsIndeterminate = false;
            }
        }

        private void AddFolders(TreeViewItem parent, string containerNodeId)
        {
            foreach (var folder in _folders.Where(f => (string.IsNullOrEmpty(f.ParentContainerNodeID) ? "0" : f.ParentContainerNodeID) == containerNodeId).OrderBy(f => f.Name))
            {
                var item = new TreeViewItem { Header = folder.Name, Tag = folder.ContainerNodeID };
                AddFolders(item, folder.ContainerNodeID);
                parent.Items.Add(item);
            }
        }

        /// <summary>
        /// Lists the collections in the folder selected (0 = root).
        /// </summary>
        public void CollectionFolderSelectionChanged(int containerNodeId)
        {
            _window.listCollections.Items.Clear();
            _window.listCollections.Items.Add(new ListBoxItem { Content = "(no limit)", Tag = null });
            foreach (var collection in QueryText.CollectionsInFolder(_collections, _containerItems, (uint)containerNodeId, QueryText.IsUserQuery(QueryInfo.TargetClassName) ? QueryText.UserCollectionObjectType : QueryText.DeviceCollectionObjectType))
            {
                _window.listCollections.Items.Add(new ListBoxItem { Content = collection.Name, Tag = collection.ID });
            }
        }

        /// <summary>
        /// Rebuilds the query text from the saved expression, the prompted values and the collection selected.
        /// </summary>
        public void ModifyQueryText()
        {
            var values = _parameterBoxes.ToDictionary(p => p.Key, p => p.Value.Text);
            var collectionId = (_window.listCollections.SelectedItem as ListBoxItem)?.Tag as string;
            QueryInfo.LimitToCollectionID = collectionId ?? "";
            var text = QueryText.LimitToCollection(QueryText.SubstituteParameters(QueryInfo.Expression, values), QueryInfo.TargetClassName, collectionId);
            _window.txtQuery.Text = text;
            QueryInfo.EditedQueryText = text;
        }

        private async Task RunQuery()
        {
            _window.ProgressBar.IsIndeterminate = true;
            _window.TextProgressBar.Content = "Running query...";
            try
            {
                var results = await _clientFactory.CreateClient().RunActionWithMultipleResults<SMSQueryResult>("ConfigMgrServer", "RunCMWqlQuery", new List<Dictionary<string, object>>
                {
                    new Dictionary<string, object> { { "SmsProvider", _siteServer }, { "SiteCode", _siteCode }, { "QueryText", QueryInfo.EditedQueryText } }
                });
                var table = QueryText.ToDataTable(results);
                _window.dataQueryResults.ItemsSource = table.DefaultView;
                _window.TextProgressBar.Content = $"{table.Rows.Count} results";
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Running query failed");
                _window.TextProgressBar.Content = e.Message;
            }
            finally
            {
                _window.ProgressBar.IsIndeterminate = false;
            }
        }

        private async Task Save()
        {
            try
            {
                await _clientFactory.CreateClient().RunActionNoResults("ConfigMgrServer", "SaveQuery", new List<Dictionary<string, object>>
                {
                    new Dictionary<string, object>
                    {
                        { "SmsProvider", _siteServer }, { "SiteCode", _siteCode }, { "QueryID", QueryInfo.QueryID },
                        { "Expression", QueryInfo.EditedQueryText }, { "LimitToCollectionID", QueryInfo.LimitToCollectionID ?? "" }
                    }
                });
                QueryInfo.Expression = QueryInfo.EditedQueryText;
                _window.TextProgressBar.Content = "Query saved";
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Saving query failed");
                MessageBox.Show(e.Message, "Quick Query", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private async Task SaveAs()
        {
            var newName = AskName(QueryInfo.Name);
            if (string.IsNullOrWhiteSpace(newName))
            {
                return;
            }

            try
            {
                var created = await _clientFactory.CreateClient().RunActionWithSingleResult<SMS_Query>("ConfigMgrServer", "CreateQuery", new Dictionary<string, object>
                {
                    { "SmsProvider", _siteServer }, { "SiteCode", _siteCode }, { "NewName", newName },
                    { "Expression", QueryInfo.EditedQueryText }, { "TargetClassName", QueryInfo.TargetClassName ?? "" },
                    { "LimitToCollectionID", QueryInfo.LimitToCollectionID ?? "" }, { "Comments", QueryInfo.Comments ?? "" }
                });
                if (created != null)
                {
                    created.EditedQueryText = created.Expression;
                    QueryInfo = created;
                    _window.lblQueryName.Content = created.Name;
                }

                _window.TextProgressBar.Content = $"Query saved as {newName}";
            }
            catch (Exception e)
            {
                _logger.LogError(e, "Saving query as {Name} failed", newName);
                MessageBox.Show(e.Message, "Quick Query", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private string AskName(string current)
        {
            var box = new TextBox { Text = current, Margin = new Thickness(5) };
            var ok = new Button { Content = "OK", IsDefault = true, Width = 80, Margin = new Thickness(5), HorizontalAlignment = HorizontalAlignment.Right };
            var dialog = new Window
            {
                Title = "Save Query As",
                Width = 400,
                SizeToContent = SizeToContent.Height,
                Owner = _window,
                WindowStartupLocation = WindowStartupLocation.CenterOwner,
                Content = new StackPanel { Children = { new Label { Content = "Query name:" }, box, ok } }
            };
            ok.Click += (s, e) => dialog.DialogResult = true;
            return dialog.ShowDialog() == true ? box.Text : null;
        }
    }
}
