using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.RightClickTools.Plugin.Device.ClientTools.AddToCollection
{
    /// <summary>
    /// Adds the selected devices to device collections the user picks.
    /// </summary>
    public class AddToCollectionPlugin : MultiDeviceBasePlugin
    {
        public string Id => "9169fbb3-ed44-47bb-8347-fd7d127b29bf";

        public override string DisplayName => "Add to Collection";

        public AddToCollectionPlugin(IPluginServiceProvider serviceProvider, IDeviceUtilities deviceUtilities) : base(serviceProvider, deviceUtilities)
        {
        }

        public override async Task<bool> UserHasPermission()
        {
            var collections = await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrServer", "GetAllDeviceCollections");
            var byResourceId = await _serviceProvider.PermissionService.UserHasPermission("ConfigMgrServer", "AddDevicestoCollectionbyResourceId");

            return collections && byResourceId;
        }

        public override Task Execute(ConfigMgrObject computer, string siteCode, string siteServer)
        {
            return Execute(new List<ConfigMgrObject> { computer }, siteCode, siteServer, computer.Name);
        }

        public override async Task Execute(IList<ConfigMgrObject> computers, string siteCode, string siteServer, string description)
        {
            var client = _serviceProvider.ClientFactory.CreateClient();
            var collections = (await client.GetAllDeviceCollections(siteServer, siteCode)).Where(c => c.IsBuiltIn != true).OrderBy(c => c.Name).ToList();

            var picked = PickCollections(collections, description);
            if (picked.Count == 0)
            {
                _serviceProvider.PluginExecutor.Shutdown();
                return;
            }

            var (resourceIds, names) = SplitByResourceId(computers);
            var report = new StringBuilder();
            foreach (var collection in picked)
            {
                try
                {
                    var results = new List<AddResourceToCollectionResults>();
                    if (resourceIds.Count > 0)
                    {
                        results.AddRange(await client.AddComputerResourceIdsToCollection(siteServer, siteCode, resourceIds, collection.ID));
                    }

                    if (names.Count > 0)
                    {
                        results.AddRange(await client.AddComputersToCollection(siteServer, siteCode, names, collection.ID));
                    }

                    report.AppendLine($"{collection.Name}:");
                    foreach (var result in results)
                    {
                        report.AppendLine($"  {result.Name}: {result.Message}");
                    }
                }
                catch (Exception e)
                {
                    report.AppendLine($"{collection.Name}: {e.Message}");
                }
            }

            MessageBox.Show(report.ToString(), DisplayName);
        }

        /// <summary>
        /// Devices with a ResourceID are added by it, the others by name.
        /// </summary>
        public static (List<string> ResourceIds, List<string> Names) SplitByResourceId(IEnumerable<ConfigMgrObject> computers)
        {
            var resourceIds = computers.Where(c => c.ResourceID.HasValue).Select(c => c.ResourceID.Value.ToString()).Distinct().ToList();
            var names = computers.Where(c => !c.ResourceID.HasValue && !string.IsNullOrEmpty(c.Name)).Select(c => c.Name).Distinct(StringComparer.OrdinalIgnoreCase).ToList();
            return (resourceIds, names);
        }

        private static IList<Collection> PickCollections(IList<Collection> collections, string description)
        {
            var list = new ListBox { SelectionMode = SelectionMode.Extended, DisplayMemberPath = nameof(Collection.Name), ItemsSource = collections, Height = 400, Margin = new Thickness(5) };
            var ok = new Button { Content = "Add", IsDefault = true, Width = 80, Margin = new Thickness(5), HorizontalAlignment = HorizontalAlignment.Right };
            var window = new Window
            {
                Title = $"Add to Collection - {description}",
                Width = 450,
                SizeToContent = SizeToContent.Height,
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
                Content = new StackPanel { Children = { new Label { Content = "Device collections:" }, list, ok } }
            };
            ok.Click += (s, e) => window.DialogResult = true;

            return window.ShowDialog() == true ? list.SelectedItems.Cast<Collection>().ToList() : new List<Collection>();
        }
    }
}
