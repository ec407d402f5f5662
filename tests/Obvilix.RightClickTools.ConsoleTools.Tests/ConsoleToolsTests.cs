using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.DataStructures;
using Obvilix.RightClickTools.ConsoleExtension.Client;
using Obvilix.RightClickTools.Plugin.Content;
using Obvilix.RightClickTools.Plugin.Content.DistributionPointContent;
using Obvilix.RightClickTools.Plugin.Device.ClientTools.AddToCollection;
using Obvilix.RightClickTools.Plugin.Device.Patching;
using Obvilix.RightClickTools.Plugin.Query;
using Obvilix.RightClickTools.Plugins.AppCatalog.Abstractions;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Xunit;

namespace Obvilix.RightClickTools.ConsoleTools.Tests
{
    public class ConsoleToolsTests
    {
        // Refresh Updates Compliance State (one device) and the other Client Tools go through Obvilix.RightClickTools.ConsoleExtension.Client's wrappers.
        [Fact]
        public async Task ClientWrapper_RunsTheClientActionOnTheDevice_AndThrowsOnFailure()
        {
            var client = new FakeClient();
            var device = new Device { ComputerName = "PC1", IPAddress = "10.0.0.5" };

            await client.RefreshUpdatesComplianceState(device);

            var call = Assert.Single(client.Calls);
            Assert.Equal(("ConfigMgrClient", "RefreshUpdatesComplianceState"), (call.Plugin, call.Action));
            Assert.Equal("PC1", call.Parameters.Single()["ComputerName"]);
            Assert.Equal("10.0.0.5", call.Parameters.Single()["IPAddress"]);

            client.Answers["ConfigMgrClient/RunCcmEval"] = _ => ObvilixResult.Failure("access denied");
            var e = await Assert.ThrowsAsync<InvalidOperationException>(() => client.RunCcmEval(device));
            Assert.Contains("access denied", e.Message);
        }

        // Quick Query: the text run is the saved expression with the prompts filled and, if chosen, limited to a collection.
        [Fact]
        public void QuickQuery_FillsPromptsAndLimitsToCollection()
        {
            var expression = "select Name from SMS_R_System where SMS_R_System.Name like \"##PRM:SMS_R_System.Name##\"";
            var filled = QueryText.SubstituteParameters(expression, new Dictionary<string, string> { { "SMS_R_System.Name", "PC%" } });
            Assert.Equal("select Name from SMS_R_System where SMS_R_System.Name like \"PC%\"", filled);

            Assert.Equal(filled, QueryText.LimitToCollection(filled, "SMS_R_System", null));
            Assert.Equal(
                "select Name from SMS_R_System where SMS_R_System.ResourceId in (select ResourceID from SMS_FullCollectionMembership where CollectionID = \"ABC00012\") and (SMS_R_System.Name like \"PC%\")",
                QueryText.LimitToCollection(filled, "SMS_R_System", "ABC00012"));
            Assert.Equal(
                "select Name from SMS_R_User where SMS_R_User.ResourceId in (select ResourceID from SMS_FullCollectionMembership where CollectionID = \"ABC00013\")",
                QueryText.LimitToCollection("select Name from SMS_R_User", "SMS_R_User", "ABC00013"));
        }

        [Fact]
        public void QuickQuery_RootFolderListsOnlyCollectionsInNoFolder()
        {
            var collections = new[] { new Collection { ID = "A", Name = "A" }, new Collection { ID = "B", Name = "B" }, new Collection { ID = "C", Name = "C" } };
            var items = new[]
            {
                new SMS_ObjectContainerItem { ContainerNodeID = 7, InstanceKey = "B", ObjectType = QueryText.DeviceCollectionObjectType },
                new SMS_ObjectContainerItem { ContainerNodeID = 7, InstanceKey = "C", ObjectType = QueryText.UserCollectionObjectType },
            };

            Assert.Equal(new[] { "A", "C" }, QueryText.CollectionsInFolder(collections, items, 0, QueryText.DeviceCollectionObjectType).Select(c => c.ID));
            Assert.Equal(new[] { "B" }, QueryText.CollectionsInFolder(collections, items, 7, QueryText.DeviceCollectionObjectType).Select(c => c.ID));
        }

        // Content Status: the summary the window shows.
        [Fact]
        public void ContentStatus_SummarisesComplianceAndReadsTheSiteCode()
        {
            var vm = new ContentStatus_ViewModel("App", "512", "sms01", "root\\sms\\site_ABC", new FakeClient(), null);
            vm.ShowSummary(new SMS_ObjectContentInfo { PackageID = "ABC00001", Targeted = 4, NumberSuccess = 3, NumberErrors = 1, NumberInProgress = 0, NumberUnknown = 0 });
            Assert.Equal("75%", vm.Compliance);
            Assert.Equal("1", vm.Failed);
            Assert.Equal("ABC00001", vm.PackageID);

            vm.ShowSummary(new SMS_ObjectContentInfo { Targeted = 0, NumberSuccess = 0 });
            Assert.Equal("0%", vm.Compliance);

            Assert.Equal("ABC", ContentStatus_ViewModel.SiteCodeFromNamespace("root\\sms\\site_ABC"));
        }

        // DP tools: failed content is redistributed once per package; the info window counts by state.
        [Fact]
        public void DistributionPoint_FailedContentAndStateCounts()
        {
            var failed = new[]
            {
                new SMS_DistributionDPStatus { PackageID = "ABC00001" },
                new SMS_DistributionDPStatus { PackageID = "abc00001" },
                new SMS_DistributionDPStatus { PackageID = "" },
                new SMS_DistributionDPStatus { PackageID = "ABC00002" },
            };
            Assert.Equal(new[] { "ABC00001", "ABC00002" }, DPRedistributeFailedContentPlugin.FailedPackageIds(failed));

            var content = new List<DpContentInfo> { new DpContentInfo { State = 0 }, new DpContentInfo { State = 3 }, new DpContentInfo { State = 6 }, new DpContentInfo { State = 1 }, new DpContentInfo() };
            Assert.Equal((5, 1, 1, 2), DP_ContentInfo_ViewModel.Summarize(content));
        }

        // Add to Collection: devices with a ResourceID are added by it, the rest by name.
        [Fact]
        public void AddToCollection_AddsByResourceIdWhereKnown()
        {
            var (ids, names) = AddToCollectionPlugin.SplitByResourceId(new[]
            {
                new ConfigMgrObject { Name = "PC1", ResourceID = 16777220 },
                new ConfigMgrObject { Name = "PC2" },
                new ConfigMgrObject { Name = "pc2" },
            });
            Assert.Equal(new[] { "16777220" }, ids);
            Assert.Equal(new[] { "PC2" }, names);
        }

        // Patching: both tabs share one read of the inventory.
        [Fact]
        public async Task Patching_ReadsTheInventoryOnce()
        {
            var client = new FakeClient();
            client.Answers["ConfigMgrServer/GetARPData"] = _ => ObvilixResult.Success(new ARPData { ProdID = "{1}", DeviceCount = 3 });
            var service = new SharedDataService(client, "sms01", "ABC");

            var first = await service.GetARPDataAsync();
            var second = await service.GetARPDataAsync();

            Assert.Same(first, second);
            Assert.Equal("{1}", first.Single().ProdID);
            var call = Assert.Single(client.Calls);
            Assert.Equal("ABC", call.Parameters.Single()["SiteCode"]);
        }

        // Install Application: the wrapper sends the application the client is to install.
        [Fact]
        public async Task ClientWrapper_SendsTheApplicationToInstall()
        {
            var client = new FakeClient();

            await client.InstallApplication(new Device { ComputerName = "PC1", IPAddress = "10.0.0.5" }, "ScopeId_1/Application_2");

            Assert.Equal("ScopeId_1/Application_2", Assert.Single(client.Calls).Parameters.Single()["Application"]);
        }

        // Cache Details: a content row's size and device columns follow the devices it still holds.
        [Fact]
        public void CacheDetails_SizeAndDeviceCountFollowRemovedDevices()
        {
            var item = new Obvilix.RightClickTools.Plugin.Device.ClientTools.ClientInformation.CacheDetails.CacheItem(null);
            var large = new Obvilix.RightClickTools.Plugin.Device.ClientTools.ClientInformation.CacheDetails.CacheItem.CacheItemDevice(null) { Size = 50 };
            item.Items.Add(new Obvilix.RightClickTools.Plugin.Device.ClientTools.ClientInformation.CacheDetails.CacheItem.CacheItemDevice(null) { Size = 10 });
            item.Items.Add(large);

            item.Items.Remove(large);
            Assert.Equal((uint?)10, item.MaxSize);
            Assert.Equal(1, item.Devices);

            item.Items.Clear();
            Assert.Null(item.MaxSize);
            Assert.Equal(0, item.Devices);
        }

        // System Information: a user allowed only to list user sessions still gets the tool, for its User Sessions tab.
        [Fact]
        public async Task SystemInformation_OfferedWithOnlyTheUserSessionsPermission()
        {
            var plugin = new Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.SystemInformationPlugin(
                new OnePermission("SystemInformation/GetUserSessions"), null, null);

            Assert.True(await plugin.UserHasPermission());
        }

        private sealed class OnePermission : Obvilix.Core.ConsoleExtension.Plugin.IPluginServiceProvider, Obvilix.Core.ConsoleExtension.Services.IPermissionService
        {
            private readonly string _granted;
            public OnePermission(string granted) => _granted = granted;

            public Task<bool> UserHasPermission(string plugin, string action) => Task.FromResult(plugin + "/" + action == _granted);
            public bool? UserHasPermissionInCache(string plugin, string action) => null;
            public Task<UserPermissions> GetPermissions() => throw new NotSupportedException();
            public void Invalidate() { }

            public Obvilix.Core.ConsoleExtension.Services.IPermissionService PermissionService => this;
            public Obvilix.Core.ConsoleExtension.Client.IObvilixClientFactory ClientFactory => null;
            public Microsoft.Extensions.Logging.ILogger Logger => null;
            public Obvilix.Core.ConsoleExtension.Shared.UI.ObvilixMessageBox.IMessageBoxService MessageBoxService => null;
            public Obvilix.Core.ConsoleExtension.Services.IPluginExecutor PluginExecutor => null;
            public Obvilix.Core.ConsoleExtension.Services.Settings.ISettingProvider SettingProvider => null;
            public Obvilix.Core.ConsoleExtension.Services.IUiDispatcher UiDispatcher => null;
            public Obvilix.Core.ConsoleExtension.Services.IWindowService WindowService => null;
        }
    }
}
