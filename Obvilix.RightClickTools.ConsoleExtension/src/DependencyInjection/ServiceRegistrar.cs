/*
 * Registers everything this console extension adds to the dependency-injection container: a
 * context menu for each console object type, a tree of console nodes, a list pairing plugin types
 * with fixed Guids, configuration pages, and a few transient services. RegisterServices is the
 * single entry point. It calls one private static helper per menu type, and each helper builds a
 * fluent menu chain starting from CreateMenu and attaches plugin types to it. Most plugin types
 * are named twice, once in the Guid list and once inside a menu chain, so the two places are kept
 * in step by hand. The class holds no fields, and its helpers work only through the
 * IServiceCollection passed in.
 */
using System;
using System.Collections.Generic;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Obvilix.Core.ConsoleExtension.DependencyInjection;
using Obvilix.Core.ConsoleExtension.Menu;
using Obvilix.Core.Common.Entry;
using Obvilix.RightClickTools.ConsoleExtension.Node.BitLockerScan;
using Obvilix.RightClickTools.ConsoleExtension.Node.Content;
using Obvilix.RightClickTools.ConsoleExtension.Node.HardwareScan;
using Obvilix.RightClickTools.ConsoleExtension.Node.LapsScan;
using Obvilix.RightClickTools.ConsoleExtension.Node.RightClickToolsNode;
using Obvilix.RightClickTools.ConsoleExtension.Node.SccmAdDifference;
using Obvilix.RightClickTools.ConsoleExtension.Node.SoftwareUpdates;
using Obvilix.RightClickTools.ConsoleExtension.Properties;

namespace Obvilix.RightClickTools.ConsoleExtension.DependencyInjection
{
    /// <summary>
    /// Implementation of IServiceRegistrar for this extension. It has no fields and no constructor
    /// parameters, so an instance needs no setup before RegisterServices is called.
    /// </summary>
    public class ServiceRegistrar : IServiceRegistrar
    {
        /// <summary>
        /// Fills the container in four stages: menus for each console object type, then the console
        /// node tree, then the Guid-to-plugin list plus the plugins assembly's own registrations,
        /// and finally configuration pages and transient services. Only the two settings-backed
        /// configuration pages receive the configuration argument; no other call in this method is
        /// given it.
        /// </summary>
        public void RegisterServices(IServiceCollection services, IConfiguration configuration)
        {
			// Transient lifetime: the container builds a new
			// Collection_AddRemoveResourcesViewModel every time
			// ICollection_AddRemoveResourcesViewModel is resolved, so no view-model state carries
			// over between two resolutions.
			services.AddTransient<Obvilix.RightClickTools.Plugin.Collections.ViewModels.ICollection_AddRemoveResourcesViewModel, Obvilix.RightClickTools.Plugin.Collections.ViewModels.Collection_AddRemoveResourcesViewModel>();
			
            #region right click Tools Menus

            // Each helper builds one "Right Click Tools" menu chain for its own MenuType, and
            // AddDeviceMenus also builds a second "Patching" menu for MenuType.Device. No helper
            // takes another's result. The call order here differs from the order in which the
            // helpers are declared below.
            AddDeviceMenus(services);
            // AddUserMenus puts a submenu and direct plugin entries on the same chain, while most
            // helpers only attach plugins directly.
            AddUserMenus(services);
            AddApplicationMenus(services);
            // The five consecutive helpers starting here (package, boot image, driver package, OS
            // install package, software update package) attach the same three plugin types in the
            // same order. AddImagePackageMenus, just after them, adds a fourth.
            AddPackageMenus(services);
            AddBootImageMenus(services);
            AddDriverPackageMenus(services);
            AddOsInstallPackageMenus(services);
            AddSoftwareUpdatePackageMenus(services);
            AddImagePackageMenus(services);
            AddAppDeploymentTypeMenus(services);
            // The Content menu uses the generic variants of the content-status and
            // open-source-path plugins, while the package helpers above use the package variants.
            AddContentMenus(services);
            AddDistributionPointMenus(services);
            // The PackageNode, ApplicationNode, UsersNode and DevicesNode helpers attach
            // status-message query plugins. DevicesNode also gets a delete plugin.
            AddPackageNodeMenus(services);
            AddApplicationNodeMenus(services);
            AddUsersNodeMenus(services);
            AddDevicesNodeMenus(services);
            // The user and device collection menus share CollectionStatusMessages. Only the device
            // collection helper wraps its entries in a submenu.
            AddUserCollectionMenus(services);
            AddDeviceCollectionMenus(services);
            AddClientSettingsMenus(services);
            AddOsImagesNodeMenus(services);
            AddSoftwareUpdatesNodeMenus(services);
            // The Discovery menu reuses the discovery-agent queries that UsersNode and DevicesNode
            // also carry, and adds their "changed" counterparts.
            AddDiscoveryMenus(services);
            AddUpdatesAndServicingMenus(services);
            AddQueryMenus(services);
            AddTaskSequenceMenus(services);
            AddSecurityScopeMenus(services);
            AddDeploymentMenus(services);
            AddSoftwareUpdateGroupMenus(services);
            // Last menu helper. Node and plugin registration follows this region.
            AddSoftwareUpdateMenus(services);

            #endregion

            #region console extension nodes and plugins

            // Builds the console node tree. CreateNode makes the root entry, and each
            // AddNodeWithIcon is called on the value the previous call returned, adding six
            // further entries, each with its own node class. Every entry passes the same Resources
            // type and RCT16x16 key. Each Guid is parsed from a fixed literal, so it has the same
            // value on every run; editing a literal changes the identity that node is registered
            // under.
            services.CreateNode("Right Click Tools",
                    "Right Click Tools",
                    Guid.Parse("1e247d3b-91bf-4254-8cac-6546fd0c87d4"),
                    typeof(RightClickToolsRootNode),
                    typeof(Resources),
                    "RCT16x16")
                .AddNodeWithIcon("Active Directory Cleanup Tool",
                    "Discover Devices in AD / SCCM",
                    Guid.Parse("13147c0a-0927-49fb-a1a6-dffe6bb3acec"),
                    typeof(SccmAdDifferenceNode),
                    typeof(Resources),
                    "RCT16x16")
                .AddNodeWithIcon("BitLocker Compliance",
                    "Encryption is only useful if it's everywhere",
                    Guid.Parse("a1b266fc-6890-4c99-a16d-6002f74542a9"),
                    typeof(BitLockerScanNode),
                    typeof(Resources),
                    "RCT16x16")
                .AddNodeWithIcon("Content Distribution Monitor",
                    "Manage all content transfers globally or on individual distribution points",
                    Guid.Parse("3c9063fe-657a-45f2-8eaf-1a37e9ae70ec"),
                    typeof(ContentNode),
                    typeof(Resources),
                    "RCT16x16")
                .AddNodeWithIcon("Hardware and Firmware Audit",
                    "Hardware and Firmware Visibility for the masses",
                    Guid.Parse("c64d7ea7-6849-4687-a51a-1d6dea045094"),
                    typeof(HardwareScanNode),
                    typeof(Resources),
                    "RCT16x16")
                .AddNodeWithIcon("LAPS Dashboard",
                    "Check LAPS Compliance",
                    Guid.Parse("927a4c65-d69a-4e0b-90d0-126d21fa6848"),
                    typeof(LapsScanNode),
                    typeof(Resources),
                    "RCT16x16")
                .AddNodeWithIcon("Software Updates Deployment Status",
                    "Clean up your software update compliance",
                    Guid.Parse("f553e9b9-beaf-4dfd-84a2-109f59a38931"),
                    typeof(SoftwareUpdatesNode),
                    typeof(Resources),
                    "RCT16x16");


            // Pairs each plugin type with a fixed Guid, passed as a params list of tuples.
            // Guid.Parse accepts upper- and lower-case hex alike, so the mixed casing below yields
            // ordinary Guid values; a malformed literal would throw FormatException while
            // RegisterServices runs. Every plugin type that a menu helper below puts on a menu
            // also appears somewhere in this list, so a plugin added to a menu should get a pair
            // here as well. Entries written with global:: reach a top-level Plugin namespace
            // rather than the one found by outward lookup.
            services.AddPlugins(
                    (Guid.Parse("9169fbb3-ed44-47bb-8347-fd7d127b29bf"), typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.AddToCollection.AddToCollectionPlugin)),
                    (Guid.Parse("6ea12fc8-f68b-449e-8256-6ae64de2a0f4"), typeof(Plugin.ADSecurityGroups.DeviceAdSecurityGroups)),
                    (Guid.Parse("0b8886b1-37ad-4215-875e-2426d77075a0"), typeof(Plugin.SiteBackup.SiteBackupPlugin)),
                    (Guid.Parse("91a893d4-211f-4512-8ce7-35abe3702f1c"), typeof(Obvilix.RightClickTools.Plugin.CMUpdatesAndServicing.ViewReleaseNotes.ViewReleaseNotesPlugin)),
                    (Guid.Parse("c6e7ac30-28e5-4de8-a589-d0bb09805fa1"), typeof(Obvilix.RightClickTools.Plugin.Collections.AddDevicesToCollectionPlugin)),
                    (Guid.Parse("b65e68f3-4d8c-4854-9218-4f0c68051315"), typeof(Obvilix.RightClickTools.Plugin.Collections.AddUsersToCollectionPlugin)),
                    (Guid.Parse("57820dc8-3767-4e07-bff6-910feb847b4a"), typeof(Obvilix.RightClickTools.Plugin.Collections.RemoveDevicesFromCollectionPlugin)),
                    (Guid.Parse("1782ccba-9b9b-42d8-853c-39d72396d27e"), typeof(Obvilix.RightClickTools.Plugin.Collections.RemoveUsersFromCollectionPlugin)),
                    (Guid.Parse("a23950b3-0b50-4aea-a7d4-a3054c78c86d"), typeof(Obvilix.RightClickTools.Plugin.Content.ApplicationRevisionHistory.ApplicationRevisionHistoryPlugin)),
                    (Guid.Parse("f02f1f94-4437-4b58-b07a-478b124cfe30"), typeof(Obvilix.RightClickTools.Plugin.Content.DistributionPointContent.DPContentInfoPlugin)),
                    (Guid.Parse("a2c859bd-f7fe-4621-aa27-73b439b922dc"), typeof(Obvilix.RightClickTools.Plugin.Content.DistributionPointContent.DPRedistributeFailedContentPlugin)),
                    (Guid.Parse("7e2d8fee-0820-478d-a1dd-84a0bb90f12d"), typeof(Obvilix.RightClickTools.Plugin.Content.TaskSequenceContent.TaskSequenceContentInfoPlugin)),
                    (Guid.Parse("b6cbf9b8-66ca-40d9-a735-1c34aa90203e"), typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.ADBitlockerRecoveryKeysPlugin)),
                    (Guid.Parse("6a825357-ace1-4ca1-aa98-43e3da89e3d5"), typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.ADLapsTool.ADLapsPlugin)),
                    (Guid.Parse("a6476567-521f-4045-aa78-9db3dfe242c3"), typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.DeleteFromAd.DeleteFromAdPlugin)),
                    (Guid.Parse("2d869f1e-6c9b-4e0c-bd5f-b26160642443"), typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.DisableInAD.DisableInAdPlugin)),
                    (Guid.Parse("3c882e10-7971-436d-b638-9c6911966b69"), typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.EnableInAD.EnableInAdPlugin)),
                    (Guid.Parse("6225d865-fc16-4803-8678-cba55220446b"), typeof(Obvilix.RightClickTools.Plugin.Device.Security.SetLAPSPasswordExpiration.SetLapsPasswordExpiration)),
                    (Guid.Parse("46723457-32a8-420e-ac99-58a428f1948e"), typeof(Obvilix.RightClickTools.Plugin.DevicesNode.DeleteDevices.DeleteDevicesPlugin)),
                    (Guid.Parse("7d8cb87a-ec2f-43bb-87e5-730e5e6515c8"), typeof(Obvilix.RightClickTools.Plugin.Query.QueryPlugin)),
                    (Guid.Parse("47d730cf-1894-4186-aaf3-ca9d2985429d"), typeof(Obvilix.RightClickTools.Plugin.SecurityScopes.SecurityScopesPlugin)),
                    (Guid.Parse("7784bdd0-015b-444e-bb46-bf6cd1e45c18"), typeof(Obvilix.RightClickTools.Plugin.SoftwareUpdates.ViewUpdateReleaseNotes.ViewUpdateReleaseNotesPlugin)),
                    (Guid.Parse("4cafac99-eb44-4895-8374-8bdec2396cef"), typeof(Plugin.User.ADSecurityGroups.ADSecurityGroupsPlugin)),
                    (Guid.Parse("b7e2e2b7-2e6a-4e2a-9b7a-1c2e3d4f5a6b"), typeof(Plugin.EntraIDSecurityGroups.EntraIDSecurityGroupsPlugin)),
                    (Guid.Parse("0be13869-df9c-4bd7-b383-38c6758e24c1"), typeof(Plugin.User.ChangePassword.UserChangePasswordPlugin)),
                    (Guid.Parse("363aab88-b74a-4a50-8612-3b29e950a6eb"), typeof(Plugin.User.EmailUser.EmailUserPlugin)),
                    (Guid.Parse("e2c48d5b-b820-446a-a89b-568fee4b872e"), typeof(Plugin.User.EnableDisableAccount.EnableDisableAccountPlugin)),
                    (Guid.Parse("43c491b1-3a57-474c-a652-b0b09ec81089"), typeof(Plugin.User.OpenServiceNowUser.OpenServiceNowUserPlugin)),
                    (Guid.Parse("b470760f-e618-4d9a-9a95-f43d9ec5cc93"), typeof(Plugin.User.UnlockAccount.UnlockAccountPlugin)),
                    (Guid.Parse("df581ea1-affd-4080-a8f7-2368789ccb48"), typeof(Plugin.User.UserDevicesUsed.UserDevicesUsedPlugin)),
                    (Guid.Parse("ebc64422-7cf2-4020-8ec4-957539f00053"), typeof(global::Plugin.Device.ConsoleTools.DeleteFromIntune.DeleteFromIntunePlugin)),
                    (Guid.Parse("7c2a12ca-5020-483b-b317-7035632dbea7"), typeof(global::Plugin.Device.ConsoleTools.RemoteFileExplorer.RemoteFileExplorerPlugin)),
                    (Guid.Parse("45d608e2-1c51-4ec5-9b67-31e558faedc1"), typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.ADSecurityGroupDiscoveryAgentChangedStatusMessages)),
                    (Guid.Parse("52685b03-e858-4de7-a8cd-704454de5b0d"), typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.ADSecurityGroupDiscoveryAgentStatusMessages)),
                    (Guid.Parse("e71d0b61-1e92-4af3-b327-5e258257b33c"), typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.ADSystemDiscoveryAgentChangedStatusMessages)),
                    (Guid.Parse("b0a1b785-c535-4c6d-aad4-abf2d40cf504"), typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.ADSystemDiscoveryAgentStatusMessages)),
                    (Guid.Parse("65056b22-6ae4-49c6-875c-fb2c18efe758"), typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.ADUserDiscoveryAgentChangedStatusMessages)),
                    (Guid.Parse("b38e8440-913c-4446-be2d-330a1f59689a"), typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.ADUserDiscoveryAgentStatusMessages)),
                    (Guid.Parse("eef25e65-78b1-461d-9b63-87d947b82653"), typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.ClientSettingsStatusMessages)),
                    (Guid.Parse("ea9a4b28-4316-4370-b821-9b037748da21"), typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.CollectionStatusMessages)),
                    (Guid.Parse("f5901663-d07b-423c-9c3b-547e41e2b5aa"), typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.DeletedApplicationStatusMessages)),
                    (Guid.Parse("bc32e970-1f43-4d2f-be56-edd0f5b92c56"), typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.DeletedPackageStatusMessages)),
                    (Guid.Parse("e17df4b8-9bd6-44f6-b8af-73c49b54ef9a"), typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.DeletedResourceStatusMessages)),
                    (Guid.Parse("a73e841b-8428-4f9e-8df9-234b03abf702"), typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.DeviceStatusMessages)),
                    (Guid.Parse("5c54ce73-042c-4b5e-8c0f-83538d312109"), typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.OfflineServicingManagerStatusMessages)),
                    (Guid.Parse("d213d8a8-e245-42a8-8f5f-bebf0546cad3"), typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.SoftwareUpdateGroupStatusMessages)),
                    (Guid.Parse("966f46e2-9232-4197-8dbe-1402dfde9480"), typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.StatusMessageContentStatus)),
                    (Guid.Parse("c63c00bf-de47-4403-9990-525e5ad508ce"), typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.StatusMessageDeploymentStatus)),
                    (Guid.Parse("896e55cb-ec19-4cdc-906c-115e86c72981"), typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.StatusMessageDistributionPointPxeStatus)),
                    (Guid.Parse("7f3d63e3-cfc1-47d8-8021-08793416368a"), typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.StatusMessageDistributionPointStatus)),
                    (Guid.Parse("ba83fa91-7d69-4776-afb7-30822abc980c"), typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.UserStatusMessages)),
                    (Guid.Parse("3c9edff9-3dad-4912-883e-84e3eec7b101"), typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.WsusSyncManagerStatusMessages)),
                    (Guid.Parse("aa44f19c-3150-48a4-8d2b-158e5b8a3582"), typeof(Obvilix.RightClickTools.Plugin.Content.OpenContentSourcePath.ApplicationOpenContentSourcePathPlugin)),
                    (Guid.Parse("ae4da8f0-64c2-4b04-ab90-3e41b5e40814"), typeof(Obvilix.RightClickTools.Plugin.Content.OpenContentSourcePath.GenericOpenContentSourcePathPlugin)),
                    (Guid.Parse("c511a567-b7ca-46fd-8e4e-791db50f413e"), typeof(Obvilix.RightClickTools.Plugin.Content.OpenContentSourcePath.PackageOpenContentSourcePathPlugin)),
                    (Guid.Parse("a1292f54-7286-42b1-aab9-3340fedcdeca"), typeof(Obvilix.RightClickTools.Plugin.Content.ApplicationContentStatusPlugin)),
                    (Guid.Parse("7fcc44c9-c32d-425c-b1cd-3fd2e7ff89c9"), typeof(Obvilix.RightClickTools.Plugin.Content.GenericContentStatusPlugin)),
                    (Guid.Parse("8b8810d5-41dd-45fd-ac8f-3f4fc2e6edc3"), typeof(Obvilix.RightClickTools.Plugin.Content.PackageContentStatusPlugin)),
                    (Guid.Parse("9169fbb3-ed44-47bb-8347-fd7d127b29bf"), typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.AddToCollection.AddToCollectionPlugin)),
                    (Guid.Parse("c3929d7f-338d-4308-8491-958a8f0e6050"), typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.ClientInformation.ClientInformationPlugin)),
                    (Guid.Parse("d7cf80c9-6cd7-415d-a970-14bda48ba529"), typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.RefreshUpdatesComplianceState.RefreshUpdatesComplianceStatePlugin)),
                    (Guid.Parse("41e2a337-3b16-4849-ae3e-bd5d2d9cc8d9"), typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.RemoteSoftwareCenter.RemoteSoftwareCenterPlugin)),
                    (Guid.Parse("4a63cc83-06c5-4455-af2e-afddfe37a97b"), typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.RepairClient.RepairClientPlugin)),
                    (Guid.Parse("76de614e-9796-42c7-97a1-b74ec923c185"), typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.RestartSmsAgentHost.RestartSmsAgentHostPlugin)),
                    (Guid.Parse("93c571a2-dfae-4483-99e0-2b6066367c1a"), typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.RestartIntuneService.RestartIntuneServicePlugin)),
                    (Guid.Parse("296a8de6-1c61-44ef-8144-68eb1b65ad4b"), typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.RunClientCheck.RunClientCheckPlugin)),
                    (Guid.Parse("9fbe1f6d-111a-4d3a-90ef-718ad738b7a8"), typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.StopClientActivities.StopClientActivitiesPlugin)),
                    (Guid.Parse("71443a0c-1822-49ec-b01c-73953a13a5eb"), typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.UninstallClient.UninstallClientPlugin)),
                    (Guid.Parse("6d330d15-5ec1-4591-a862-89cf82d53bb9"), typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.CancelPendingRestartOrShutdown.CancelPendingRestartOrShutdownPlugin)),
                    (Guid.Parse("0e29c26f-d7f0-4d04-bb79-4d5a5bfd29d6"), typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.DeleteFromConfigMgr.DeleteFromConfigMgrPlugin)),
                    (Guid.Parse("194b05e4-2c05-40ea-9d24-4b6f3e955938"), typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.GroupPolicyUpdate.GroupPolicyUpdatePlugin)),
                    (Guid.Parse("a989ac6a-fbc8-43ee-a9fc-a5016a279c28"), typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.ScheduleRestartShutdown.ScheduleRestartShutdownPlugin)),
                    (Guid.Parse("2b639018-d8a3-41c7-97b9-3226c9919aaa"), typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SendNotification.SendNotificationPlugin)),
                    (Guid.Parse("ffbfa835-eee4-4bb5-a385-917b69eafd4e"), typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.ShutdownRestart.RestartPlugin)),
                    (Guid.Parse("3dad84d0-4b09-4dfc-8a0a-d868c67337c0"), typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.ShutdownRestart.ShutdownPlugin)),
                    (Guid.Parse("e98f633f-72cb-4850-8a12-646a09defbf3"), typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.SystemInformationPlugin)),
                    (Guid.Parse("d7d402b4-bc36-4702-b857-0f40d1293dd6"), typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.WakeOnLan.WakeOnLanPlugin)),
                    (Guid.Parse("96a11adb-0323-446f-99aa-d214f6bf554f"), typeof(Obvilix.RightClickTools.Plugin.Device.Ping.PingPlugin)),
                    (Guid.Parse("10024b24-658c-4a5a-ae32-6ccb12805d63"), typeof(Obvilix.RightClickTools.Plugin.Device.Security.BitLockerStatus.BitLockerStatusPlugin)),
                    (Guid.Parse("90327d4b-48c8-45f3-a547-20c85778fc52"), typeof(Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.WindowsSecurityPlugin)),
                    (Guid.Parse("1F44B09C-E040-4672-806D-A4CFFEAB1860"), typeof(global::Plugin.Device.Security.ConfigMgrBitlockerKeys.DeviceConfigMgrBitlockerRecoveryKeysPlugin)),
                    (Guid.Parse("ea53543b-d9d4-47b4-9ab0-aaf64f452307"), typeof(global::Plugin.Device.Security.EntraIDBitlockerKeys.DeviceEntraIDBitlockerRecoveryKeysPlugin)),
                    (Guid.Parse("03a937c3-5afe-4a84-9208-c43307c20a49"), typeof(global::Plugin.Device.Security.BitLockerMultitool.DeviceBitLockerMultitoolPlugin)),
                    (Guid.Parse("ebc64422-7cf2-4020-8ec4-957539f00053"), typeof(global::Plugin.Device.ConsoleTools.DeleteFromIntune.DeleteFromIntunePlugin)),
                    (Guid.Parse("A9938D75-3DE0-4244-9B78-2A57EE5C59CC"), typeof(global::Plugin.Device.ConsoleTools.SyncIntunePolicy.SyncIntunePolicyPlugin)),
                    (Guid.Parse("0424d40f-551a-4c8c-99c5-465bc77cf0e0"), typeof(Obvilix.RightClickTools.Plugin.Device.Patching.PatchingPlugin)),
                    (Guid.Parse("B3A1C5F4-8D3E-4C9A-9F5E-2D7B6E8A1C3F"), typeof(global::Plugin.Device.ConsoleTools.DeleteFromAutopilot.DeleteFromAutopilotPlugin)),
                    (Guid.Parse("C7F3C8E2-2E6D-4E70-9F04-2E351F6C3B63"), typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.AddGroupTagsAutopilot.GroupTagAutopilotPlugin)),
                    (Guid.Parse("ebd19077-6aa7-4034-9f13-451049f1b338"), typeof(global::Plugin.Device.Security.LapsMultitool.DeviceLapsMultitoolPlugin)),
                    (Guid.Parse("D4B2E6A7-9F8D-4E7B-8A6F-3C2D5E9B7A4C"), typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Autopilot.RegisterDeviceInAutopilot.RegisterDeviceInAutopilotPlugin)),
                    (Guid.Parse("07c3ac21-60cc-421e-b49f-2bfcbc33c06c"), typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.RerunAdvertisement.RerunAdvertisementPlugin)),
                    (Guid.Parse("2669126a-a501-414a-929b-8acbe2f8ea5a"), typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.ResourceExplorer.ResourceExplorerPlugin)),
                    (Guid.Parse("41bc59c8-88b8-43cc-a5a2-fe4e6f408c4a"), typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.ShowCollections.ShowCollectionsPlugin)),
                    (Guid.Parse("2e1eb763-491b-40a2-a12a-0c4f28a396d9"), typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.InteractiveCommandPrompt.InteractiveCommandPromptPlugin)),
                    (Guid.Parse("3fea0a3b-2b0b-4479-bcf5-c6c1ee607412"), typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.InteractivePowerShellPrompt.InteractivePowerShellPromptPlugin)),
                    (Guid.Parse("1ccd11d5-7739-46e2-8620-e0a8abc28c27"), typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.ManageComputer.ManageComputerPlugin)),
                    (Guid.Parse("a8f11950-1d77-4c52-85a9-18565926a9d7"), typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.OpenRegedit.OpenRegeditPlugin)),
                    (Guid.Parse("0a6329c8-3a58-4371-9574-3500dd55a3de"), typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.OpenEventViewer.OpenEventViewerPlugin)),
                    (Guid.Parse("b7837fd5-ba54-49f6-a5e9-6b00eeecc162"), typeof(global::Plugin.Device.ConsoleTools.OpenIntuneRemoteHelp.OpenIntuneRemoteHelpPlugin)),
                    (Guid.Parse("30adc556-d95d-4515-8e55-c85eb10f8ea4"), typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.OpenServiceNowDevice.OpenServiceNowDevicePlugin)),
                    (Guid.Parse("636a0857-5a3f-4568-a0bf-d64a100fa5ba"), typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.RemoteControlTools.RdpPlugin)),
                    (Guid.Parse("e6928fdd-ebde-4402-bb91-395da8090b4e"), typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.RemoteControlTools.RemoteControlPlugin)),
                    (Guid.Parse("e2559fbd-0de9-4435-9211-6b96828d6d00"), typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.RunningProcesses.RunningProcessesPlugin)),
                    (Guid.Parse("445303a5-d4f1-40f1-a7e2-17f750f2177a"), typeof(Obvilix.RightClickTools.Plugin.Device.Security.MBAMBitLockerRecoveryKeys.MBAMBitLockerRecoveryKeysPlugin)),
                    (Guid.Parse("0a914a13-50a3-49f8-bffd-7b07ed6fed2e"), typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.ConnectToC.ConnectToCPlugin)),
                    (Guid.Parse("700097ac-c328-45d9-9c7f-168e49cca839"), typeof(Obvilix.RightClickTools.Plugin.OpenFolder.OpenClientInstallLogFolderPlugin)),
                    (Guid.Parse("21900788-f757-44a6-9fa9-494fdf4ce7ae"), typeof(Obvilix.RightClickTools.Plugin.OpenFolder.OpenClientLogFolderPlugin)),
                    (Guid.Parse("aa4056e5-f0da-4206-9f3c-8bc0a5f86dd5"), typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.RerunAdvertisement.MultipleRerunAdvertisement)),
                    (Guid.Parse("9352984e-eedb-4a1c-adf0-e3459fa891e2"), typeof(Obvilix.RightClickTools.Plugin.Device.ClientActions.ApplicationDeploymentEvaluationCyclePlugin)),
                    (Guid.Parse("e91417ea-892e-449b-bba2-bbc2ae72749d"), typeof(Obvilix.RightClickTools.Plugin.Device.ClientActions.DiscoveryDataCollectionCyclePlugin)),
                    (Guid.Parse("b49015d4-ea53-4357-987b-81eeba9402ec"), typeof(Obvilix.RightClickTools.Plugin.Device.ClientActions.FileCollectionCycleCyclePlugin)),
                    (Guid.Parse("a9e88d96-544f-454a-94d6-dc12fc522e09"), typeof(Obvilix.RightClickTools.Plugin.Device.ClientActions.HardwareInventoryCyclePlugin)),
                    (Guid.Parse("cc4f45e4-5055-401f-a7b6-7582edc4c2bf"), typeof(Obvilix.RightClickTools.Plugin.Device.ClientActions.MachinePolicyRetrievalAndEvaluationCyclePlugin)),
                    (Guid.Parse("0ffd6cda-4750-48a9-b8c8-6bd4e51feac2"), typeof(Obvilix.RightClickTools.Plugin.Device.ClientActions.SendUnsentStateMessagesPlugin)),
                    (Guid.Parse("2978e56b-c889-4190-9926-f491f972db8f"), typeof(Obvilix.RightClickTools.Plugin.Device.ClientActions.SoftwareInventoryCyclePlugin)),
                    (Guid.Parse("1fe18176-9837-4d3f-96f1-689c17f592a5"), typeof(Obvilix.RightClickTools.Plugin.Device.ClientActions.SoftwareMeteringUsageReportCyclePlugin)),
                    (Guid.Parse("858e363d-759d-4774-a3c9-8bb8a2bc2838"), typeof(Obvilix.RightClickTools.Plugin.Device.ClientActions.SoftwareUpdatesDeploymentEvaluationCyclePlugin)),
                    (Guid.Parse("9b958c52-38bd-4aba-913b-64b7fd81abb7"), typeof(Obvilix.RightClickTools.Plugin.Device.ClientActions.SoftwareUpdatesScanCyclePlugin)),
                    (Guid.Parse("76690a74-d251-48e3-86da-d388ff6ed14b"), typeof(Obvilix.RightClickTools.Plugin.Device.ClientActions.StateMessageCacheCleanupPlugin)),
                    (Guid.Parse("aae16a66-c7e1-4e62-9a6a-079a00d71aaa"), typeof(Obvilix.RightClickTools.Plugin.Device.ClientActions.WindowsInstallerSourceListUpdateCyclePlugin))
                    );
            // Calls the plugins assembly's registration extension as an ordinary static method.
            // The Plugins prefix is resolved by searching outward from this file's namespace, so
            // the call compiles only while an enclosing namespace holds a
            // Plugins.DependencyInjection.ServiceCollectionExtensions class. It is given the
            // service collection but not the configuration.
            Plugins.DependencyInjection.ServiceCollectionExtensions.AddObvilixRightClickToolsConsolePlugins(services);
            #endregion
            #region MSCE.Apps

            #region Pages
            // Three-type overload: a view, a view-model interface and its implementation, plus a
            // page title. It takes no settings type and no configuration, unlike the Windows
            // Explorer page that follows.
            services.AddConfigurationPage<Plugin.Configure.Pages.WakeOnLan.WakeOnLanView,
                    Plugin.Configure.Pages.WakeOnLan.IWakeOnLanViewModel,
                    Plugin.Configure.Pages.WakeOnLan.WakeOnLanViewModel>(
                    "Wake On Lan");

            // Four-type overload: Settings.RightClickToolsSettings comes first, and the
            // IConfiguration passed to RegisterServices follows the title. This is one of only two
            // pages that receive the configuration.
            services.AddConfigurationPage<Settings.RightClickToolsSettings,
                    Plugin.Configure.Pages.WindowsExplorer.WindowsExplorerView,
                    Plugin.Configure.Pages.WindowsExplorer.IWindowsExplorerViewModel,
                    Plugin.Configure.Pages.WindowsExplorer.WindowsExplorerViewModel>(
                    "Windows Explorer", configuration);

            // Same three-type form as the Wake On Lan page, with no settings type and no
            // configuration.
            services.AddConfigurationPage<Plugin.Configure.Pages.ServiceNow.ServiceNowView,
                    Plugin.Configure.Pages.ServiceNow.IServiceNowViewModel,
                    Plugin.Configure.Pages.ServiceNow.ServiceNowViewModel>(
                    "Service Now");

            // Same settings-backed four-type form as the Windows Explorer page, and the same
            // RightClickToolsSettings settings type, so the two pages share one settings class.
            services.AddConfigurationPage<Settings.RightClickToolsSettings,
                    Plugin.Configure.Pages.InteractiveCommandPrompt.InteractiveCommandPromptView,
                    Plugin.Configure.Pages.InteractiveCommandPrompt.IInteractiveCommandPromptViewModel,
                    Plugin.Configure.Pages.InteractiveCommandPrompt.InteractiveCommandPromptViewModel>(
                    "Interactive Command Prompt", configuration);

            #endregion

            // Transient lifetime: each resolution of IRightClickToolsSettingProvider yields a new
            // RightClickToolsSettingProvider. Any value that must be shared across consumers
            // cannot live in the provider instance itself.
            services.AddTransient<Settings.IRightClickToolsSettingProvider, Settings.RightClickToolsSettingProvider>();

            #region Microsoft Graph External API Calls

            // Transient lifetime: each consumer that resolves IGraphServiceClientProvider receives
            // its own GraphServiceClientProvider instance from the container.
            services.AddTransient<Plugins.MicrosoftGraph.Abstractions.IGraphServiceClientProvider,
                Plugins.MicrosoftGraph.Abstractions.GraphServiceClientProvider>();
            #endregion
            #endregion
        }

        /// <summary>
        /// Application deployment types get only the application variant of the
        /// open-content-source-path plugin and no status plugins. The Application menu itself does
        /// not carry this plugin.
        /// </summary>
        private static void AddAppDeploymentTypeMenus(IServiceCollection services)
        {
            // Every menu helper passes CreateMenu the same title, the Resources type and the
            // RCT16x16 key, varying only the MenuType; the Patching menu is the one exception.
            // AddPlugins on the returned value attaches plugin types directly, without a submenu.
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.ApplicationDeploymentType)
                .AddPlugins(typeof(Obvilix.RightClickTools.Plugin.Content.OpenContentSourcePath.ApplicationOpenContentSourcePathPlugin));
        }

        /// <summary>
        /// Application objects get the application content-status plugin, the content-status
        /// message query shared with the package and generic content menus, and the
        /// revision-history plugin.
        /// </summary>
        private static void AddApplicationMenus(IServiceCollection services)
        {
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.Application)
                .AddPlugins(typeof(Obvilix.RightClickTools.Plugin.Content.ApplicationContentStatusPlugin),
                    typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.StatusMessageContentStatus),
                    typeof(Obvilix.RightClickTools.Plugin.Content.ApplicationRevisionHistory.ApplicationRevisionHistoryPlugin));
        }

        /// <summary>
        /// The application node carries a single query for deleted-application status messages, the
        /// counterpart of the package node's deleted-package query.
        /// </summary>
        private static void AddApplicationNodeMenus(IServiceCollection services)
        {
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.ApplicationNode)
                .AddPlugins(typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.DeletedApplicationStatusMessages));
        }

        /// <summary>
        /// Boot images use the package trio: package content status, content-status messages, and
        /// the package open-source-path plugin. This is the same list and order as AddPackageMenus.
        /// </summary>
        private static void AddBootImageMenus(IServiceCollection services)
        {
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.BootImage)
                .AddPlugins(typeof(Obvilix.RightClickTools.Plugin.Content.PackageContentStatusPlugin),
                    typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.StatusMessageContentStatus),
                    typeof(Obvilix.RightClickTools.Plugin.Content.OpenContentSourcePath.PackageOpenContentSourcePathPlugin));
        }

        /// <summary>
        /// Client settings get a single status-message query specific to that object type.
        /// </summary>
        private static void AddClientSettingsMenus(IServiceCollection services)
        {
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.ClientSettings)
                .AddPlugins(typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.ClientSettingsStatusMessages));
        }

        /// <summary>
        /// Generic variants of the content-status and open-source-path plugins, attached to
        /// MenuType.Content rather than to a specific package or application type.
        /// </summary>
        private static void AddContentMenus(IServiceCollection services)
        {
            // The middle entry, StatusMessageContentStatus, is the same type used by the
            // application and package-style menus.
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.Content)
                .AddPlugins(typeof(Obvilix.RightClickTools.Plugin.Content.GenericContentStatusPlugin),
                    typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.StatusMessageContentStatus),
                    typeof(Obvilix.RightClickTools.Plugin.Content.OpenContentSourcePath.GenericOpenContentSourcePathPlugin));
        }

        /// <summary>
        /// Builds the largest chain: a Right Click Tools menu for MenuType.Device with six submenus
        /// and one direct entry, then a second, separate Patching menu for the same MenuType.
        /// </summary>
        private static void AddDeviceMenus(IServiceCollection services)
        {
            // Each AddMenu or AddMenuWithIcon call receives a lambda that fills that submenu
            // through its config argument. The final AddPluginsWithIcon, holding the DSM_16px key
            // and DeviceStatusMessages, sits outside every lambda and is called on the chain
            // itself, not inside a submenu.
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.Device)
                .AddMenu("Start",
                    MenuItemVisibility.Console,
                    config =>
                    {
                        // Start is the only submenu in this file given a MenuItemVisibility
                        // argument, set to Console. Its three plugins are added without icon keys,
                        // unlike those in the other device submenus.
                        config.AddPlugins
                        (
							typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.ResourceExplorer.ResourceExplorerPlugin),
                            typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.RemoteControlTools.RemoteControlPlugin),
                            typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.RemoteControlTools.RdpPlugin)
                        );
                    })
                .AddMenuWithIcon("Client Actions",
                    typeof(Resources),
                    "CA_16px",
                    config =>
                    {
                        // The dictionary maps icon resource keys to plugin types. Here CA_16px1 to
                        // CA_16px12 line up in order with the twelve client-action plugins.
                        // Dictionary keys must be unique, so a repeated key would throw
                        // ArgumentException when the initializer runs.
                        config.AddPluginsWithIcon("Metadata",
                            typeof(Resources),
                            new Dictionary<string, Type>
							{
								{ "CA_16px1", typeof(Obvilix.RightClickTools.Plugin.Device.ClientActions.ApplicationDeploymentEvaluationCyclePlugin) },
								{ "CA_16px2", typeof(Obvilix.RightClickTools.Plugin.Device.ClientActions.DiscoveryDataCollectionCyclePlugin) },
								{ "CA_16px3", typeof(Obvilix.RightClickTools.Plugin.Device.ClientActions.FileCollectionCycleCyclePlugin) },
								{ "CA_16px4", typeof(Obvilix.RightClickTools.Plugin.Device.ClientActions.HardwareInventoryCyclePlugin) },
								{ "CA_16px5", typeof(Obvilix.RightClickTools.Plugin.Device.ClientActions.MachinePolicyRetrievalAndEvaluationCyclePlugin) },
								{ "CA_16px6", typeof(Obvilix.RightClickTools.Plugin.Device.ClientActions.SendUnsentStateMessagesPlugin) },
								{ "CA_16px7", typeof(Obvilix.RightClickTools.Plugin.Device.ClientActions.SoftwareInventoryCyclePlugin) },
								{ "CA_16px8", typeof(Obvilix.RightClickTools.Plugin.Device.ClientActions.SoftwareMeteringUsageReportCyclePlugin) },
								{ "CA_16px9", typeof(Obvilix.RightClickTools.Plugin.Device.ClientActions.SoftwareUpdatesDeploymentEvaluationCyclePlugin) },
								{ "CA_16px10", typeof(Obvilix.RightClickTools.Plugin.Device.ClientActions.SoftwareUpdatesScanCyclePlugin) },
								{ "CA_16px11", typeof(Obvilix.RightClickTools.Plugin.Device.ClientActions.StateMessageCacheCleanupPlugin) },
								{ "CA_16px12", typeof(Obvilix.RightClickTools.Plugin.Device.ClientActions.WindowsInstallerSourceListUpdateCyclePlugin) },
							});
                    })
                .AddMenuWithIcon("Client Tools",
                    typeof(Resources),
                    "CT_16px",
                    config =>
                    {
                        // First Client Tools group, keys CT_16px1 to CT_16px11.
                        // AddToCollectionPlugin here is the same type that appears in the Guid
                        // list above.
                        config.AddPluginsWithIcon("Metadata",
                            typeof(Resources),
                            new Dictionary<string, Type>
                            {
                                { "CT_16px1", typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.AddToCollection.AddToCollectionPlugin) },
                                { "CT_16px2", typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.ClientInformation.ClientInformationPlugin) },
                                { "CT_16px3", typeof(Obvilix.RightClickTools.Plugin.OpenFolder.OpenClientInstallLogFolderPlugin) },
                                { "CT_16px4", typeof(Obvilix.RightClickTools.Plugin.OpenFolder.OpenClientLogFolderPlugin) },
                                { "CT_16px5", typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.RefreshUpdatesComplianceState.RefreshUpdatesComplianceStatePlugin) },
                                { "CT_16px6", typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.RemoteSoftwareCenter.RemoteSoftwareCenterPlugin) },
                                { "CT_16px7", typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.RerunAdvertisement.RerunAdvertisementPlugin) },
                                { "CT_16px8", typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.RestartSmsAgentHost.RestartSmsAgentHostPlugin) },
                                { "CT_16px9", typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.RunClientCheck.RunClientCheckPlugin) },
                                { "CT_16px10", typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.StopClientActivities.StopClientActivitiesPlugin) },
                                { "CT_16px11", typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.ShowCollections.ShowCollectionsPlugin) },
                            });
                        // The separator between the two AddPluginsWithIcon calls splits Client
                        // Tools into the eleven-entry group above and the three-entry group below
                        // (repair, uninstall and a service restart). Moving an entry across it
                        // moves that entry into the other group.
                        config.AddSeparator();
                        // Second group continues the numbering with CT_16px12 to CT_16px14, so
                        // every key in this submenu is distinct.
                        config.AddPluginsWithIcon("Metadata",
                            typeof(Resources),
                            new Dictionary<string, Type>
                            {
                                { "CT_16px12", typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.RepairClient.RepairClientPlugin) },
                                { "CT_16px13", typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.UninstallClient.UninstallClientPlugin)},
                                { "CT_16px14", typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.RestartIntuneService.RestartIntuneServicePlugin)}
                            });
                    })
                .AddMenuWithIcon("Console Tools",
                    typeof(Resources),
                    "CON_16px",
                    config =>
                    {
                        // Console Tools mixes types reached through an outward-resolved Plugin
                        // prefix with types written as global::Plugin. An unqualified Plugin
                        // prefix binds to an enclosing namespace first, and only global:: reaches
                        // the top-level namespace of the same name. The keys are resource names,
                        // not positions: CON_16px29 sits between 13 and 14, and 27, 16 and 28
                        // follow 15.
                        config.AddPluginsWithIcon("Metadata",
                            typeof(Resources),
                            new Dictionary<string, Type>
							{
								{ "CON_16px1", typeof(Plugin.ADSecurityGroups.DeviceAdSecurityGroups) },
								{ "CON_16px2", typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.ConnectToC.ConnectToCPlugin) },
								{ "CON_16px3", typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.DeleteFromAd.DeleteFromAdPlugin) },
								{ "CON_16px4", typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.DeleteFromConfigMgr.DeleteFromConfigMgrPlugin) },
								{ "CON_16px5", typeof(global::Plugin.Device.ConsoleTools.DeleteFromIntune.DeleteFromIntunePlugin) },
								{ "CON_16px6", typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.DisableInAD.DisableInAdPlugin) },
								{ "CON_16px7", typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.EnableInAD.EnableInAdPlugin) },
								{ "CON_16px8", typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.GroupPolicyUpdate.GroupPolicyUpdatePlugin) },
								{ "CON_16px9", typeof(Plugin.EntraIDSecurityGroups.EntraIDSecurityGroupsPlugin) },
								{ "CON_16px10", typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.InteractiveCommandPrompt.InteractiveCommandPromptPlugin) },
								{ "CON_16px11", typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.InteractivePowerShellPrompt.InteractivePowerShellPromptPlugin) },
								{ "CON_16px12", typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.ManageComputer.ManageComputerPlugin) },
								{ "CON_16px13", typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.OpenEventViewer.OpenEventViewerPlugin) },
								{ "CON_16px29", typeof(global::Plugin.Device.ConsoleTools.OpenIntuneRemoteHelp.OpenIntuneRemoteHelpPlugin) },
								{ "CON_16px14", typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.OpenRegedit.OpenRegeditPlugin) },
								{ "CON_16px15", typeof(Obvilix.RightClickTools.Plugin.Device.Ping.PingPlugin) },
								{ "CON_16px27", typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.Autopilot.RegisterDeviceInAutopilot.RegisterDeviceInAutopilotPlugin) },
                                { "CON_16px16", typeof(global::Plugin.Device.ConsoleTools.DeleteFromAutopilot.DeleteFromAutopilotPlugin) },
                                { "CON_16px28", typeof(global::Plugin.Device.ConsoleTools.RemoteFileExplorer.RemoteFileExplorerPlugin) },
								{ "CON_16px17", typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.RunningProcesses.RunningProcessesPlugin) },
								{ "CON_16px18", typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SendNotification.SendNotificationPlugin) },
                                { "CON_16px19", typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.AddGroupTagsAutopilot.GroupTagAutopilotPlugin) },
								{ "CON_16px20", typeof(global::Plugin.Device.ConsoleTools.SyncIntunePolicy.SyncIntunePolicyPlugin) },
								{ "CON_16px21", typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.SystemInformation.SystemInformationPlugin) },
								{ "CON_16px22", typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.WakeOnLan.WakeOnLanPlugin) },
							});
                        // Separator placing the four restart and shutdown entries (cancel pending,
                        // schedule, restart, shutdown) in their own group below the general
                        // console tools.
                        config.AddSeparator();
                        // Keys CON_16px23 to CON_16px26 continue after CON_16px22 in the group
                        // above. CON_16px27 to CON_16px29 are used in that earlier group, so this
                        // group does not reuse any of them.
                        config.AddPluginsWithIcon("Metadata",
                            typeof(Resources),
                            new Dictionary<string, Type>
                            {
                                { "CON_16px23", typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.CancelPendingRestartOrShutdown.CancelPendingRestartOrShutdownPlugin) },
                                { "CON_16px24", typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.ScheduleRestartShutdown.ScheduleRestartShutdownPlugin) },
                                { "CON_16px25", typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.ShutdownRestart.RestartPlugin) },
                                { "CON_16px26", typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.ShutdownRestart.ShutdownPlugin) },
                            });
                    })
                .AddMenuWithIcon("Security Tools",
                    typeof(Resources),
                    "ST_16px",
                    config =>
                    {
                        // First Security Tools group, keys ST_16px1 to ST_16px6. Two of its
                        // entries use global:: for the top-level Plugin namespace.
                        config.AddPluginsWithIcon("Metadata",
                            typeof(Resources),
                            new Dictionary<string, Type>
							{
								{ "ST_16px1", typeof(global::Plugin.Device.Security.BitLockerMultitool.DeviceBitLockerMultitoolPlugin)},
								{ "ST_16px2", typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.ADBitlockerRecoveryKeysPlugin) },
								{ "ST_16px3", typeof(Obvilix.RightClickTools.Plugin.Device.Security.BitLockerStatus.BitLockerStatusPlugin) },
								{ "ST_16px4", typeof(global::Plugin.Device.Security.ConfigMgrBitlockerKeys.DeviceConfigMgrBitlockerRecoveryKeysPlugin) },
								{ "ST_16px5", typeof(global::Plugin.Device.Security.EntraIDBitlockerKeys.DeviceEntraIDBitlockerRecoveryKeysPlugin) },
								{ "ST_16px6", typeof(Obvilix.RightClickTools.Plugin.Device.Security.MBAMBitLockerRecoveryKeys.MBAMBitLockerRecoveryKeysPlugin) },
							});
                        // Separator splitting Security Tools into the recovery-key group above and
                        // the group below.
                        config.AddSeparator();
                        // This group leads with ST_16px10 before ST_16px7 to ST_16px9. As in
                        // Console Tools, the key suffix names a resource and does not set a
                        // position.
                        config.AddPluginsWithIcon("Metadata",
                            typeof(Resources),
                            new Dictionary<string, Type>
                            {
                                { "ST_16px10", typeof(global::Plugin.Device.Security.LapsMultitool.DeviceLapsMultitoolPlugin) },
                                { "ST_16px7", typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.ADLapsTool.ADLapsPlugin) },
                                { "ST_16px8", typeof(Obvilix.RightClickTools.Plugin.Device.Security.RemoteWindowsSecurity.WindowsSecurityPlugin) },
                                { "ST_16px9", typeof(Obvilix.RightClickTools.Plugin.Device.Security.SetLAPSPasswordExpiration.SetLapsPasswordExpiration) },
                            });
                    })
                .AddMenuWithIcon("ServiceNow",
                    typeof(Resources),
                    "SN_16px",
                    config =>
                    {
                        // Single-entry submenu whose only item reuses the submenu's own icon key,
                        // SN_16px, instead of a numbered suffix.
                        config.AddPluginsWithIcon("Metadata",
                            typeof(Resources),
                            new Dictionary<string, Type>
                            {
                                { "SN_16px", typeof(Obvilix.RightClickTools.Plugin.Device.ConsoleTools.OpenServiceNowDevice.OpenServiceNowDevicePlugin) }
                            });
                    })
                .AddPluginsWithIcon("Metadata",
                    typeof(Resources),
                    new Dictionary<string, Type>
                    {
                        { "DSM_16px", typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.DeviceStatusMessages) }
                    });

            // A second, separate CreateMenu for MenuType.Device with its own title and icon key.
            // This AddPlugins overload takes a leading string, here MenuType.Device.ToString(),
            // which for a named enum member gives its name, "Device".
            services.CreateMenu("Patching", typeof(Resources), "Patching", MenuType.Device)
				.AddPlugins(MenuType.Device.ToString(), typeof(Obvilix.RightClickTools.Plugin.Device.Patching.PatchingPlugin));
        }
        /// <summary>
        /// Device collections get their three plugins inside a "Collection Tools" submenu, added
        /// with neither an icon nor a visibility argument.
        /// </summary>
        private static void AddDeviceCollectionMenus(IServiceCollection services)
        {
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.DeviceCollection)
                .AddMenu("Collection Tools",
                    config =>
                    {
                        // Add, remove, then the collection status query. The user collection
                        // helper attaches the matching user types directly, without a submenu.
                        config.AddPlugins
                        (
                            typeof(Obvilix.RightClickTools.Plugin.Collections.AddDevicesToCollectionPlugin),
                            typeof(Obvilix.RightClickTools.Plugin.Collections.RemoveDevicesFromCollectionPlugin),
                            typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.CollectionStatusMessages)
                        );
                    });
        }

        /// <summary>
        /// The devices node carries a bulk delete plugin and two status queries.
        /// DeletedResourceStatusMessages is shared with the users node, and
        /// ADSystemDiscoveryAgentStatusMessages with the Discovery menu.
        /// </summary>
        private static void AddDevicesNodeMenus(IServiceCollection services)
        {
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.DevicesNode)
                .AddPlugins(typeof(Obvilix.RightClickTools.Plugin.DevicesNode.DeleteDevices.DeleteDevicesPlugin),
                    typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.DeletedResourceStatusMessages),
                    typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.ADSystemDiscoveryAgentStatusMessages));
        }

        /// <summary>
        /// Discovery gets six queries: a plain and a "changed" variant for each of the security
        /// group, system and user discovery agents, listed as pairs.
        /// </summary>
        private static void AddDiscoveryMenus(IServiceCollection services)
        {
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.Discovery)
                .AddPlugins(typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.ADSecurityGroupDiscoveryAgentStatusMessages),
                    typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.ADSecurityGroupDiscoveryAgentChangedStatusMessages),
                    typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.ADSystemDiscoveryAgentStatusMessages),
                    typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.ADSystemDiscoveryAgentChangedStatusMessages),
                    typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.ADUserDiscoveryAgentStatusMessages),
                    typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.ADUserDiscoveryAgentChangedStatusMessages));
        }

        /// <summary>
        /// Distribution points get the content-info plugin, two status queries (distribution point
        /// and PXE), and the redistribute-failed-content plugin.
        /// </summary>
        private static void AddDistributionPointMenus(IServiceCollection services)
        {
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.DistributionPoint)
                .AddPlugins(typeof(Obvilix.RightClickTools.Plugin.Content.DistributionPointContent.DPContentInfoPlugin),
                    typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.StatusMessageDistributionPointStatus),
                    typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.StatusMessageDistributionPointPxeStatus),
                    typeof(Obvilix.RightClickTools.Plugin.Content.DistributionPointContent.DPRedistributeFailedContentPlugin));
        }

        /// <summary>
        /// Driver packages use the same package trio as the Package, BootImage, OsInstallPackage
        /// and SoftwareUpdatePackage menus.
        /// </summary>
        private static void AddDriverPackageMenus(IServiceCollection services)
        {
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.DriverPackage)
                .AddPlugins(typeof(Obvilix.RightClickTools.Plugin.Content.PackageContentStatusPlugin),
                    typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.StatusMessageContentStatus),
                    typeof(Obvilix.RightClickTools.Plugin.Content.OpenContentSourcePath.PackageOpenContentSourcePathPlugin));
        }

        /// <summary>
        /// Image packages use the package trio plus OfflineServicingManagerStatusMessages, inserted
        /// third. The OS images node menu carries that same query on its own.
        /// </summary>
        private static void AddImagePackageMenus(IServiceCollection services)
        {
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.ImagePackage)
                .AddPlugins(typeof(Obvilix.RightClickTools.Plugin.Content.PackageContentStatusPlugin),
                    typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.StatusMessageContentStatus),
                    typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.OfflineServicingManagerStatusMessages),
                    typeof(Obvilix.RightClickTools.Plugin.Content.OpenContentSourcePath.PackageOpenContentSourcePathPlugin));
        }

        /// <summary>
        /// The OS images node carries one query, OfflineServicingManagerStatusMessages, which image
        /// packages also get.
        /// </summary>
        private static void AddOsImagesNodeMenus(IServiceCollection services)
        {
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.OsImagesNode)
                .AddPlugins(typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.OfflineServicingManagerStatusMessages));
        }

        /// <summary>
        /// OS install packages use the package trio in the same order as the package menu.
        /// </summary>
        private static void AddOsInstallPackageMenus(IServiceCollection services)
        {
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.OsInstallPackage)
                .AddPlugins(typeof(Obvilix.RightClickTools.Plugin.Content.PackageContentStatusPlugin),
                    typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.StatusMessageContentStatus),
                    typeof(Obvilix.RightClickTools.Plugin.Content.OpenContentSourcePath.PackageOpenContentSourcePathPlugin));
        }

        /// <summary>
        /// The baseline package trio: package content status, the shared content-status message
        /// query, and the package open-source-path plugin.
        /// </summary>
        private static void AddPackageMenus(IServiceCollection services)
        {
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.Package)
                .AddPlugins(typeof(Obvilix.RightClickTools.Plugin.Content.PackageContentStatusPlugin),
                    typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.StatusMessageContentStatus),
                    typeof(Obvilix.RightClickTools.Plugin.Content.OpenContentSourcePath.PackageOpenContentSourcePathPlugin));
        }

        /// <summary>
        /// The package node carries a single query for deleted-package status messages.
        /// </summary>
        private static void AddPackageNodeMenus(IServiceCollection services)
        {
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.PackageNode)
                .AddPlugins(typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.DeletedPackageStatusMessages));
        }

        /// <summary>
        /// The helper name is singular, but the MenuType member is Queries; the menu holds only
        /// QueryPlugin.
        /// </summary>
        private static void AddQueryMenus(IServiceCollection services)
        {
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.Queries)
                .AddPlugins(typeof(Obvilix.RightClickTools.Plugin.Query.QueryPlugin));
        }

        /// <summary>
        /// Security scopes get one plugin, SecurityScopesPlugin, attached directly.
        /// </summary>
        private static void AddSecurityScopeMenus(IServiceCollection services)
        {
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.SecurityScopes)
                .AddPlugins(typeof(Obvilix.RightClickTools.Plugin.SecurityScopes.SecurityScopesPlugin));
        }

        /// <summary>
        /// Software update packages use the package trio, the same as AddPackageMenus.
        /// </summary>
        private static void AddSoftwareUpdatePackageMenus(IServiceCollection services)
        {
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.SoftwareUpdatePackage)
                .AddPlugins(typeof(Obvilix.RightClickTools.Plugin.Content.PackageContentStatusPlugin),
                    typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.StatusMessageContentStatus),
                    typeof(Obvilix.RightClickTools.Plugin.Content.OpenContentSourcePath.PackageOpenContentSourcePathPlugin));
        }

        /// <summary>
        /// The software updates node carries one status query, for the sync manager.
        /// </summary>
        private static void AddSoftwareUpdatesNodeMenus(IServiceCollection services)
        {
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.SoftwareUpdatesNode)
                .AddPlugins(typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.WsusSyncManagerStatusMessages));
        }

        /// <summary>
        /// Task sequences get only the task-sequence content-info plugin, with no status queries.
        /// </summary>
        private static void AddTaskSequenceMenus(IServiceCollection services)
        {
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.TaskSequence)
                .AddPlugins(typeof(Obvilix.RightClickTools.Plugin.Content.TaskSequenceContent.TaskSequenceContentInfoPlugin));
        }

        /// <summary>
        /// Updates and servicing gets the release-notes plugin and the site-backup plugin.
        /// SiteBackupPlugin is written with the outward-resolved Plugin prefix instead of a full
        /// name.
        /// </summary>
        private static void AddUpdatesAndServicingMenus(IServiceCollection services)
        {
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.UpdatesAndServicing)
                .AddPlugins(typeof(Obvilix.RightClickTools.Plugin.CMUpdatesAndServicing.ViewReleaseNotes.ViewReleaseNotesPlugin),
                    typeof(Plugin.SiteBackup.SiteBackupPlugin));
        }

        /// <summary>
        /// User collections get add, remove and the shared collection status query directly on the
        /// menu. The device collection helper nests the same pattern in a submenu.
        /// </summary>
        private static void AddUserCollectionMenus(IServiceCollection services)
        {
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.UserCollection)
                .AddPlugins(typeof(Obvilix.RightClickTools.Plugin.Collections.AddUsersToCollectionPlugin),
                    typeof(Obvilix.RightClickTools.Plugin.Collections.RemoveUsersFromCollectionPlugin),
                    typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.CollectionStatusMessages));
        }

        /// <summary>
        /// The user menu puts a one-entry submenu first, then seven direct entries: six user
        /// plugins and the user status query.
        /// </summary>
        private static void AddUserMenus(IServiceCollection services)
        {
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.User)
                .AddMenu("ServiceNow",
                    config =>
                    {
                        // This submenu is created with AddMenu, so unlike the device menu's
                        // counterpart it has no icon key.
                        config.AddPlugins(typeof(Plugin.User.OpenServiceNowUser.OpenServiceNowUserPlugin));
                    })
                .AddPlugins(typeof(Plugin.User.ChangePassword.UserChangePasswordPlugin),
                    typeof(Plugin.User.EmailUser.EmailUserPlugin),
                    typeof(Plugin.User.EnableDisableAccount.EnableDisableAccountPlugin),
                    typeof(Plugin.User.ADSecurityGroups.ADSecurityGroupsPlugin),
                    typeof(Plugin.User.UnlockAccount.UnlockAccountPlugin),
                    typeof(Plugin.User.UserDevicesUsed.UserDevicesUsedPlugin),
                    typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.UserStatusMessages));
        }

        /// <summary>
        /// The users node carries the shared deleted-resource query plus the security group and
        /// user discovery-agent queries, both of which the Discovery menu also lists.
        /// </summary>
        private static void AddUsersNodeMenus(IServiceCollection services)
        {
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.UsersNode)
                .AddPlugins(typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.DeletedResourceStatusMessages),
                    typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.ADSecurityGroupDiscoveryAgentStatusMessages),
                    typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.ADUserDiscoveryAgentStatusMessages));
        }

        /// <summary>
        /// Deployments get a "Deployment Tools" submenu holding the multi-device rerun plugin and
        /// the deployment status query.
        /// </summary>
        private static void AddDeploymentMenus(IServiceCollection services)
        {
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.Deployment)
                .AddMenu("Deployment Tools",
                    config =>
                    {
                        // MultipleRerunAdvertisement sits in the same namespace as the
                        // single-device RerunAdvertisementPlugin used in Client Tools, but it is a
                        // different type.
                        config.AddPlugins(typeof(Obvilix.RightClickTools.Plugin.Device.ClientTools.RerunAdvertisement.MultipleRerunAdvertisement),
                            typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.StatusMessageDeploymentStatus));
                    });

        }

        /// <summary>
        /// Software update groups carry one status query specific to that object type.
        /// </summary>
        private static void AddSoftwareUpdateGroupMenus(IServiceCollection services)
        {
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.SoftwareUpdateGroup)
                .AddPlugins(typeof(Obvilix.RightClickTools.Plugin.StatusMessageQuery.SoftwareUpdateGroupStatusMessages));

        }

        /// <summary>
        /// Individual software updates get ViewUpdateReleaseNotesPlugin. This is a different type
        /// from ViewReleaseNotesPlugin on the updates and servicing menu.
        /// </summary>
        private static void AddSoftwareUpdateMenus(IServiceCollection services)
        {
            services.CreateMenu("Right Click Tools",
                    typeof(Resources),
                    "RCT16x16",
                    MenuType.SoftwareUpdate)
                .AddPlugins(typeof(Obvilix.RightClickTools.Plugin.SoftwareUpdates.ViewUpdateReleaseNotes.ViewUpdateReleaseNotesPlugin));
        }
    }
}
