/*
 * Maps console menu types to the ids of the console nodes that a menu of that type attaches to.
 * Node ids are held as string constants grouped by a prefix that names their area, and Get picks a
 * list of them, or of inline literals, for the requested MenuType. Get then hands the list to
 * ParseGuids, which turns each string into a Guid in the order given. No state is kept between
 * calls, so every call parses its strings again and returns a new array. Menu types that Get does
 * not list raise an ArgumentException.
 */
namespace Obvilix.Core.ConsoleExtension.Node
{
    using System;
    using System.Linq;

    using Obvilix.Core.ConsoleExtension.Menu;

    /// <summary>
    /// Contains all known root node ids
    /// </summary>
    public static class ConsoleRootNodeIds
    {
        /// <summary>
        /// C# allows no Guid constants, so every id here is a string and becomes a Guid only in
        /// ParseGuids; a malformed value still compiles and fails only when Get reaches a case that
        /// uses it. This one is the first entry Get returns for MenuType.Device.
        /// </summary>
        internal const string Query_SingleDevice = "ed9dee86-eadd-4ac8-82a1-7234a4646e62";

        /// <summary>
        /// Get returns this as the third and last id for MenuType.DeviceCollection, after two
        /// inline literals.
        /// </summary>
        internal const string Query_DeviceCollection = "a92615d6-9df3-49ba-a8c9-6ecb0e8b956b";

        /// <summary>
        /// Get returns this first for both MenuType.User and MenuType.UserGroup, since those two
        /// case labels share one list.
        /// </summary>
        internal const string Query_SingleUser = "baaa6910-892f-4d20-9082-b392e5a28a53";

        /// <summary>
        /// The AssetManagementNode_ ids start here; they are internal, so code outside the assembly
        /// cannot name them and sees a node id only as a Guid returned by Get.
        /// </summary>
        internal const string AssetManagementNode_AssetManagementNodeOverview = "f10d0965-4b26-4e37-aab5-5400fbbc8eaa";

        /// <summary>
        /// Get returns this as the only id for MenuType.UsersNode.
        /// </summary>
        internal const string AssetManagementNode_Users = "80ea5cfa-5d28-47aa-a134-f455e2df2cd1";

        /// <summary>
        /// Get returns this as the only id for MenuType.DevicesNode.
        /// </summary>
        internal const string AssetManagementNode_Devices = "221219d3-b871-48e8-b85a-ee06bfec7740";

        internal const string AssetManagementNode_UsersNode = "e6c324d4-05bd-4b2f-884d-60af7a1b23f9";

        internal const string AssetManagementNode_DevicesNode = "6d357b6b-96b3-45f4-ba09-b74e8ce5a509";

        internal const string AssetManagementNode_MachineOrchestrationGroup = "30e5bc38-9ceb-4b2e-a453-9df573545469";

        internal const string AssetManagementNode_SmsMachineAssociationNode = "ca5da0b5-d09c-48cf-b5d8-14be1e230030";

        internal const string AssetManagementNode_SMSAssetIntelligenceNode = "e1db6caa-40cb-49f0-a744-21ca930b419f";

        internal const string AssetManagementNode_SMSAICustomizeCatalogNode = "92ec88fa-d3d8-49db-99b2-f5836e80057a";

        internal const string AssetManagementNode_SMSAISoftwareProductsNode = "eeaba444-6291-4800-a301-1c287fbcea45";

        internal const string AssetManagementNode_SMSAIHardwareRequirementsNode = "fcca1ed6-d078-4021-9b5c-115107aede0c";

        internal const string AssetManagementNode_LifecycleDashboardRootNode = "5572c6a6-0418-438a-8883-d5a42c3742e0";

        internal const string AssetManagementNode_AllProductsLifecycleData = "964afa6e-cb0a-4be7-9cab-43861bc4353c";

        internal const string AssetManagementNode_SmsSoftwareMeteringNode = "5cff5f12-ed8c-11d4-b514-00104bcc3676";

        internal const string AssetManagementNode_SmsConfigurationManagementNode = "0e12de3b-361a-49b1-8c83-b05d7c11c392";

        internal const string AssetManagementNode_ConfigurationItemsNode = "521e2ba1-c197-46fe-94a1-932e81629b1c";

        internal const string AssetManagementNode_ConfigurationBaselinesNode = "4233000f-4042-4d42-ad13-3abfa8129ea5";

        internal const string AssetManagementNode_Settings = "3b516855-da87-47fb-9a4b-38e4a7812d88";

        internal const string AssetManagementNode_OneDriveSettings = "c07c64aa-1602-4124-8381-9680d35c0988";

        internal const string AssetManagementNode_RemoteConnectionSettings = "56322149-d498-4fce-aac5-46328b193046";

        internal const string AssetManagementNode_CompliancePolicies = "915b5666-4da4-4804-bee3-5dc12a43d9b9";

        internal const string AssetManagementNode_ComplianceNotificationTemplates = "3e4cc9fa-192f-4727-8856-ea92dfbe63bf";

        internal const string AssetManagementNode_ConditionalAccess = "5da87aee-cb30-4883-b303-6dc9cb72f293";

        internal const string AssetManagementNode_Office365 = "d65867c9-052c-4e3e-9e2b-f104523f2b1e";

        internal const string AssetManagementNode_SharepointOnline = "06582d7e-b3ad-4858-825b-e26549aba7b9";

        internal const string AssetManagementNode_OnPremisesExchange = "ccb6651c-a8dc-49b7-8e61-acadc8ba6c61";

        internal const string AssetManagementNode_NetworkSettings = "76d991f7-b4ed-43c7-8b56-e75a63bb7d6b";

        internal const string AssetManagementNode_Certificates = "cf6513c2-8e80-4d07-821a-7c344024975e";

        internal const string AssetManagementNode_EmailConfiguration = "5e54efd8-f766-4262-9e34-27d15360fd33";

        internal const string AssetManagementNode_VPNConfiguration = "5009f4b3-8a95-4221-a093-5fb2a89e75e3";

        internal const string AssetManagementNode_WirelessProfiles = "ca36faad-a887-45c2-9199-428ab5a35e16";

        internal const string AssetManagementNode_PassportforWorkProfiles = "c3fcdd98-3179-4f24-a035-2e92370657d7";

        internal const string AssetManagementNode_TermsofUse = "5e284091-8d82-4210-8181-e45cf9e9fe7b";

        internal const string AssetManagementNode_EditionUpgrade = "689a7f66-b57e-4cb1-8be6-b0b116bdfc81";

        internal const string AssetManagementNode_MicrosoftEdgeBrowserProfiles = "4ed616ea-7664-4ffd-bc38-b44243c7f7c9";

        internal const string AssetManagementNode_SMSEndpointProtectionNode = "885e32a6-89e5-4030-839c-f81f1e8e6de9";

        internal const string AssetManagementNode_AntimalwareNode = "e84af552-7dc7-40f6-a27f-c3494ae4b408";

        internal const string AssetManagementNode_BitlockerManagementMBAM = "1ac5d249-4d56-4ee5-b157-0d75ac12521f";

        internal const string AssetManagementNode_Firewall = "27fd844a-f10d-4f21-b36b-2f4a746150c0";

        internal const string AssetManagementNode_WindowsDefenderWATPPolicies = "353488bf-7cee-481d-a64a-42b993097fd3";

        internal const string AssetManagementNode_WindowsDefenderWDEGPolicies = "a77524cc-5e02-45b1-8a9d-e6d0436f88fc";

        internal const string AssetManagementNode_WindowsDefenderApplicationGuard = "0b054024-1d6f-47d3-a14d-a2d5996e08c1";

        internal const string AssetManagementNode_DeviceGuard = "0d7aa714-3dd0-466f-92fd-881482030143";

        internal const string AssetManagementNode_CorporateDeviceEnrollment = "c7e6a959-6ba0-4b2a-989f-e7ea28aec538";

        internal const string AssetManagementNode_PredeclaredDevices = "5d9809b1-1314-4be9-aa31-177d6b41454d";

        internal const string AssetManagementNode_IOS = "871bba21-338e-4fc2-a689-4e15762c2acb";

        internal const string AssetManagementNode_CorpEnrollmentProfiles = "29e03182-8d93-435b-bd53-5e3c3c383267";

        internal const string AssetManagementNode_Windows = "269596ed-0559-40bd-932b-7d5869a38ad3";

        internal const string AssetManagementNode_EnrollmentProfiles = "984cb2ca-b585-437a-a144-70d132e2e0a8";

        internal const string AssetManagementNode_EnrollmentPackages = "71726429-f2e8-46ca-94bb-08cc0f78ee27";

        /// <summary>
        /// Get lists this last of the nine ids for MenuType.Device, so a Device menu also attaches
        /// to this node.
        /// </summary>
        internal const string AssetManagementNode_SoftwareUpdates = "2c7413dd-dcaf-450f-bd31-e38a6a8eb93c";

        /// <summary>
        /// The CommunityNode_ ids start here; Get names none of them directly.
        /// </summary>
        internal const string CommunityNode_DocumentationNode = "c62bfc8a-c086-489a-a110-8e75bede527f";

        internal const string CommunityNode_Hub = "5a7a5f4d-20b8-408d-9c62-a4749f5aaab5";

        /// <summary>
        /// The only IdleNode_ id; Get does not return it for any menu type.
        /// </summary>
        internal const string IdleNode_DisconnectedAdministrationRoot = "13c1d1ed-6715-4f6c-8634-84068b9c2635";

        /// <summary>
        /// The MonitoringNode_ ids run from here to MonitoringNode_ScenarioHealth; none of them
        /// appears in Get's cases.
        /// </summary>
        internal const string MonitoringNode_MonitoringNodeOverview = "4f19a3c5-0f75-4832-a296-983b2d445057";

        internal const string MonitoringNode_AlertsNode = "1e2a909c-86d4-4ec3-b879-527a4838559d";

        internal const string MonitoringNode_MyActiveAlert = "bd97e283-aa6f-4782-b36b-8a79334e5cce";

        internal const string MonitoringNode_MyAllAlert = "7e366d4a-e65c-49be-9833-d15babde30fc";

        internal const string MonitoringNode_Subscriptions = "fc0147e0-c660-400d-aa7d-25a932eed76b";

        internal const string MonitoringNode_SmsQueriesNode = "58105355-2b9c-11d1-b0d5-00c04fbbd480";

        internal const string MonitoringNode_ReportingRootNode = "ea2b6f19-dd07-49ba-8bdf-938c98f7a644";

        internal const string MonitoringNode_AllFavoriteChild = "66ce9d57-7fbd-443f-92fe-55e94282b822";

        internal const string MonitoringNode_ReportFavorites = "179d3b7c-cc0f-47f5-8287-2b0d1b8ab599";

        internal const string MonitoringNode_PBIFavorites = "6a383f86-4648-4036-976c-a783377cf8c3";

        internal const string MonitoringNode_ReportsNode = "f9729027-6b5b-46dc-b5c3-8df38a5c31e9";

        internal const string MonitoringNode_ReportSubscriptionsNode = "e3f8e5a8-f07b-4dae-b518-1f61bc3f3b57";

        internal const string MonitoringNode_PBIReportsNode = "a0cd881a-a52f-4299-b2ae-7a06d63f577f";

        internal const string MonitoringNode_SitesViewNode = "135985f2-c173-4aac-b0d2-ae993a5b74df";

        internal const string MonitoringNode_SystemStatusRootNode = "549990c7-e40d-4cc3-b128-d92628c47583";

        internal const string MonitoringNode_SiteStatusNode = "5941035a-4cc5-11d1-b0f3-00c04fbbd480";

        internal const string MonitoringNode_ComponentStatusNode = "783ebea0-abbf-11d1-bb12-3a84c6000000";

        internal const string MonitoringNode_SMSPendingRegistrationRecordNode = "609b7a17-4e3f-485d-b278-997fbc26dc8a";

        internal const string MonitoringNode_StatusMessageQueriesNode = "c3e7af6d-aefc-11d1-9bdb-00c04fbbd480";

        internal const string MonitoringNode_PerformanceCounterMonitoring = "56750e29-bb62-4819-97ac-68e3db3a76d8";

        internal const string MonitoringNode_DeploymentsNode = "01d5609d-b0d4-42ea-a7eb-8c74f9825c92";

        internal const string MonitoringNode_PhasedDeploymentsNode = "961c4319-6c0e-4424-8aeb-1dff83dd2d0e";

        internal const string MonitoringNode_ClientOperation = "e1c46d1b-faa2-43ea-aef7-7ecf62fe1fd9";

        internal const string MonitoringNode_ScriptExecutionStatus = "09d08955-e34c-40a5-9015-ffb1884cec99";

        internal const string MonitoringNode_ClientStatusNode = "ec1eb040-7957-45c3-aad0-a0ef9afba98a";

        internal const string MonitoringNode_ClientActivityNode = "e0e7e3b9-d189-4b69-a4d4-c5cbe3128353";

        internal const string MonitoringNode_ClientCheckNode = "765b9681-8d87-4ec3-9025-25c49cb4b5ef";

        internal const string MonitoringNode_ClientDeploymentStatusProductNode = "6c5659e0-6d68-4295-9978-abbf9c358e06";

        internal const string MonitoringNode_ClientDeploymentStatusStagingNode = "4e781c4e-dc20-4e38-b2f8-c53d1b3ac65a";

        internal const string MonitoringNode_ClientHealthDashboard = "752dce78-2e60-4ef0-b7f8-16e7e54fd200";

        internal const string MonitoringNode_SQLReplication = "365d53b0-8f21-4ee3-8091-3514321b247d";

        internal const string MonitoringNode_DistributionStatus = "5d0025a7-e114-4376-9330-1ae0a4e35530";

        internal const string MonitoringNode_ClientDataSources = "2402190d-1fa4-4201-85e7-cd6d331d34a0";

        internal const string MonitoringNode_ContentStatus = "f5eb6c20-3c21-4f9d-aeed-d54d39530ff9";

        internal const string MonitoringNode_DistributionPointGroupStatus = "195914c8-6528-45c4-996b-0e09c745d423";

        internal const string MonitoringNode_DistributionPointHealthStatus = "e465cc4f-bd59-4415-92dd-e017084661d8";

        internal const string MonitoringNode_SoftwareUpdatePointSynchStatus = "1cb20731-3fd0-4323-8523-59d89231b6f6";

        internal const string MonitoringNode_SiteServerStatus = "756fe145-c705-4deb-a374-f6d573e8615c";

        internal const string MonitoringNode_SiteServicingStatus = "70a70477-6832-4ee5-a196-00ae31969c94";

        internal const string MonitoringNode_SecurityDashboard = "4974e49b-ff9d-4ff8-a8a9-bb5c9fb25636";

        internal const string MonitoringNode_EndpointProtectionChild = "de3dfa32-a95e-470f-bf51-3dd7a1ab1f15";

        internal const string MonitoringNode_AntiMalwareNodeChild = "a60d0bd8-2798-4ff4-b0ef-3f30f9cf8460";

        internal const string MonitoringNode_MalwaredetectedChild = "3f3e8a94-07e7-462f-a776-01ff438bb311";

        internal const string MonitoringNode_HealthAttestationStatus = "0be00192-4cf0-493a-8ecc-ecc287be8fac";

        internal const string MonitoringNode_WinUpdatesDashboard = "6d061dd2-3e9f-41e6-8cf4-4d81e6b0dce9";

        internal const string MonitoringNode_ATPDashboard = "fae10d8c-55f6-41c8-a9c1-104bb0f254c6";

        internal const string MonitoringNode_DeviceThreatDashboard = "fbfed7db-5247-4cf9-ae5a-01b882457102";

        internal const string MonitoringNode_CompliancePolicies = "41bd5288-b740-4d2d-8f8b-00731771ffdb";

        internal const string MonitoringNode_WindowsAnalytics = "798b394f-5c0f-4eb7-bab4-acaaf11c0a21";

        internal const string MonitoringNode_CoManagementReporting = "cd1cd01e-fb47-4999-b4f8-209ad1efb5d7";

        internal const string MonitoringNode_MicrosoftIntune = "374e75f6-aec7-4ba4-92b4-5809393aa769";

        internal const string MonitoringNode_SurfaceDashboard = "8c011b69-b7cd-4843-8e80-220fc483e7be";

        internal const string MonitoringNode_CloudManagementDashboard = "ce79da4e-95c9-443a-9fed-b39daafa5582";

        internal const string MonitoringNode_PackageConversion = "6451e2ad-3a9c-4bc4-984d-a8b4dd5dfbbc";

        internal const string MonitoringNode_CollectionEvaluationRootNode = "849990c7-e40d-4cc3-b128-d92628c47583";

        internal const string MonitoringNode_CollectionEvaluationFullNode = "3941035a-4cc5-11d1-b0f3-00c04fbbd480";

        internal const string MonitoringNode_CollectionEvaluationIncrementalNode = "883ebea0-abbf-11d1-bb12-3a84c6000000";

        internal const string MonitoringNode_CollectionEvaluationQueueRootNode = "849990c7-e40d-4cc3-b128-d92628c47583";

        internal const string MonitoringNode_CollectionInfoInFullEvaluationQueueNode = "809b7a17-4e3f-485d-b278-997fbc26dc8a";

        internal const string MonitoringNode_CollectionInfoInIncrementalEvaluationQueueNode = "8111af6d-aefc-11d1-9bdb-00c04fbbd480";

        internal const string MonitoringNode_CollectionInfoInManualEvaluationQueueNode = "53e7af6d-aefc-11d1-9bdb-00c04fbbd480";

        internal const string MonitoringNode_CollectionInfoInNewEvaluationQueueNode = "83e7af6d-aefc-11d1-9bdb-00c04fbbd480";



        internal const string MonitoringNode_ScenarioHealth = "5bb46d72-894b-4492-af5d-06bd4e19d020";

        /// <summary>
        /// The SiteConfigurationNode_ ids start here; Get uses only DiscoveryMethods and
        /// CategoriesNode from this group.
        /// </summary>
        internal const string SiteConfigurationNode_SiteConfigurationNodeOverview = "406eb547-0228-493e-9fe5-15d58bdcb2dc";

        internal const string SiteConfigurationNode_UpdatesAndSevicing = "5844a971-b0f8-41a1-8c7b-fbebc5a1dfaf";

        internal const string SiteConfigurationNode_UpdateFeatures = "c7bc640a-c3d9-40d7-9e75-b02d573d95e7";

        internal const string SiteConfigurationNode_ConsoleExtensions = "42f9ba25-8165-41cb-9278-b3cd6cbaf712";

        internal const string SiteConfigurationNode_SiteHierarchyManagement = "01ddbda2-a579-4b6f-9fa2-e497e34e2496";

        /// <summary>
        /// Get returns this first for MenuType.Discovery, followed by one inline literal.
        /// </summary>
        internal const string SiteConfigurationNode_DiscoveryMethods = "69eb4eae-1aae-45ed-bacc-36cde2b4db3f";

        internal const string SiteConfigurationNode_BoundariesNode = "c314a563-8796-475e-98a6-b5278bbd1b54";

        internal const string SiteConfigurationNode_BoundaryGroupsNode = "c430620e-f898-46fc-9b42-2780fd72b538";

        internal const string SiteConfigurationNode_ExchConn = "e1cadd8f-1ccf-4b64-b457-4701055f0cf3";

        internal const string SiteConfigurationNode_SQLReplication = "fe1fdaae-ad1f-47aa-84a8-b24f6623fc9c";

        internal const string SiteConfigurationNode_AddressesNode = "abeca3cf-fa54-4f07-b288-315620875273";

        internal const string SiteConfigurationNode_ActiveDirectoryForests = "da783957-b562-4b3e-a439-3d283af57f37";

        internal const string SiteConfigurationNode_CloudServicesNode = "89874368-1fae-49c9-8773-8a1584bac5ec";

        internal const string SiteConfigurationNode_CoManagement = "1cb0c9b1-def2-40c4-8512-41cb39db96bf";

        internal const string SiteConfigurationNode_AzureCloudServices = "fd51c4a5-2664-439e-8d31-d9a637c0d150";

        internal const string SiteConfigurationNode_AzureTenants = "bc5ccbc5-9d2a-40f2-8cad-be1a2c7ab920";

        internal const string SiteConfigurationNode_CloudSubscriptionNode = "6b6d7dcb-5985-41dc-9566-c81557b35359";

        internal const string SiteConfigurationNode_AfwAccountStatus = "b21890a9-7379-48cc-8cdd-efcbdc2a5ffd";

        internal const string SiteConfigurationNode_Tokens = "d6198de3-a244-4bdb-88a5-4c3fc6fd2338";

        internal const string SiteConfigurationNode_AzureServices = "701175f0-9579-4377-b933-ec555a1c614d";

        internal const string SiteConfigurationNode_AzureProxyServices = "8d2b3fa4-5ea7-48b4-8248-4e16b76e92ff";

        internal const string SiteConfigurationNode_SiteOperations = "d61498cb-7b3f-4748-ae3e-026674fb0cbd";

        internal const string SiteConfigurationNode_Sites = "3b3489a9-2ac1-4feb-bd85-f46e73c4a68a";

        internal const string SiteConfigurationNode_SiteRolesName = "a4ac0933-4a8a-4983-ad6d-d282c38c16d3";

        internal const string SiteConfigurationNode_ClientAgentSettingsNode = "886b260e-a562-4233-8cba-ddbabe230a14";

        internal const string SiteConfigurationNode_MobileDeviceMgmtSettings = "bca780b8-4933-43f0-bbd0-a5dc8fde97a3";

        internal const string SiteConfigurationNode_WEH = "a45e8e1e-1c12-4a82-902f-02f84d23db2a";

        internal const string SiteConfigurationNode_AccountManagement = "9f25f9a6-5ea2-48cf-b68f-8cf5ca76b2bc";

        internal const string SiteConfigurationNode_AdminNode = "7027171e-6952-486f-8620-a9df8fde4057";

        internal const string SiteConfigurationNode_RolesNode = "d5bd83f0-d0f4-479d-a99c-a8d4d32150f3";

        /// <summary>
        /// Get returns this first for MenuType.SecurityScopes, followed by one inline literal.
        /// </summary>
        internal const string SiteConfigurationNode_CategoriesNode = "254a0fc6-397e-43c5-9b87-aea752c99525";

        internal const string SiteConfigurationNode_AccessAccounts = "93297771-0a76-40bc-a720-c9e0f1ee5c19";

        internal const string SiteConfigurationNode_SMSCertificate = "0a3e4299-43f1-4ce9-805f-f3de90f14e14";

        internal const string SiteConfigurationNode_ConsoleConnections = "df7bdc83-0b7c-4821-b3f7-006937f6aaee";

        internal const string SiteConfigurationNode_DistributionPointsNode = "c27da164-238a-4906-b053-26e66e29953b";

        internal const string SiteConfigurationNode_DistributionPointGroupsNode = "0ba5b4e7-8de4-4f0e-bb50-936848790ee7";

        internal const string SiteConfigurationNode_MigrationNode = "64532d4d-b2ac-4c22-ba7a-155a7dacc429";

        internal const string SiteConfigurationNode_PrimarySiteMappingNode = "d97e5c0c-9186-4436-a110-81c3e578dd8c";

        internal const string SiteConfigurationNode_MigrationJobsNode = "418971bb-2c11-4f89-8e4b-f5a762601510";

        internal const string SiteConfigurationNode_UpgradeDistributionPointsNode = "3da2eb86-30aa-4f83-8fce-a49800450d26";

        internal const string SiteConfigurationNode_ManagementInsights = "6dd50803-6d9b-47b6-9a0a-b0d2ffa07f63";

        internal const string SiteConfigurationNode_AllInsights = "c56a32d1-b39d-457c-b88b-e55bad867745";

        /// <summary>
        /// The SoftwareLibraryNode_ ids start here and run to the four update item ids, which Get
        /// returns together.
        /// </summary>
        internal const string SoftwareLibraryNode_SoftwareLibraryNodeOverview = "018b767a-5a2c-4448-b233-587fceed7c94";

        internal const string SoftwareLibraryNode_ApplicationManagementNode = "5de38740-5e68-44c2-97b2-7850bf3ff5b9";

        /// <summary>
        /// Get returns this as the only id for MenuType.ApplicationNode.
        /// </summary>
        internal const string SoftwareLibraryNode_ApplicationsNode = "d2e2cba7-98f5-4d3b-bc2f-b670f0621207";

        internal const string SoftwareLibraryNode_ApplicationGroups = "286b3ffd-4599-48ad-b436-1cf0cc07e251";

        internal const string SoftwareLibraryNode_LicensedVppAppsNode = "0501e9ae-abef-4ac0-97db-cda8b7f4f948";

        /// <summary>
        /// Get returns this as the only id for MenuType.PackageNode.
        /// </summary>
        internal const string SoftwareLibraryNode_SmsPackageNode = "3ad39fd0-efd6-11d0-bdcf-00a0c909fdd7";

        internal const string SoftwareLibraryNode_ApprovalRequestNode = "ee82870e-c537-4c2f-880f-ec4e44bf3653";

        internal const string SoftwareLibraryNode_GlobalConditionNode = "04ca3400-6b8a-4f0d-a911-379aee056a05";

        internal const string SoftwareLibraryNode_AppvVirtualEnvironemnt = "a8186d09-9bc5-4be6-91d9-c09757e60273";

        internal const string SoftwareLibraryNode_SideloadKeysNode = "5a9ab259-9058-4415-bc97-5e174f0b9a04";

        internal const string SoftwareLibraryNode_MobileApplicationManagementPolicies = "5eea2be4-0f5b-4655-97b7-16ee3548909b";

        internal const string SoftwareLibraryNode_ApplicationConfiguration = "7e59293e-9fe4-4ab9-af41-35f46b412151";

        internal const string SoftwareLibraryNode_SoftwareUpdatesRootNode = "f5445252-da1d-450f-a772-7c3d3cb929fb";

        /// <summary>
        /// Get returns this as the only id for MenuType.SoftwareUpdatesNode.
        /// </summary>
        internal const string SoftwareLibraryNode_AllUpdatesNode = "84703961-b1a7-4185-bc9c-d1a428050a46";

        internal const string SoftwareLibraryNode_UpdateGroupsNode = "23e7a3fe-b0f0-4b24-813a-dc425239f9a2";

        internal const string SoftwareLibraryNode_DeploymentPackageNode = "49d3a24f-5fe5-46f1-92c9-996cb804607b";

        internal const string SoftwareLibraryNode_AutoDeploymentRulesNode = "41d1e831-08c5-4a86-bc9c-faf9f1de4cdd";

        internal const string SoftwareLibraryNode_ThirdPartySoftwareUpdateCatalogsNode = "ac950be1-9f55-4c02-a9b0-0c664484fbd1";

        internal const string SoftwareLibraryNode_OperatingSystemsRootNode = "7c92b8b8-5e97-4700-b0d5-1aea21ba5b52";

        internal const string SoftwareLibraryNode_SmsDriversNode = "60b963f3-79c5-4930-b07f-12a3054aa5cf";

        internal const string SoftwareLibraryNode_SmsDriverPackageNode = "0ae7814c-1256-4358-b5a6-710f64ba2188";

        /// <summary>
        /// Get returns this as the only id for MenuType.OsImagesNode.
        /// </summary>
        internal const string SoftwareLibraryNode_SmsOSImageNode = "ac16f420-2d72-4056-a8f6-aef90e66a10c";

        internal const string SoftwareLibraryNode_SmsOSInstallPackageNode = "2dc0d87f-6c1d-49a7-ac06-e7d51823eebd";

        internal const string SoftwareLibraryNode_SmsBootImageNode = "b0b9625f-7afe-409e-9b65-5cb973a82a2c";

        internal const string SoftwareLibraryNode_SmsTaskSequenceNode = "f428b123-4f99-49eb-babd-40fd3eb6ac4f";

        internal const string SoftwareLibraryNode_Windows10ServicingRootNode = "b7aa5de7-ed3d-478a-a580-698f2f572b0d";

        internal const string SoftwareLibraryNode_Windows10UpdatesNode = "e910e321-370a-45a1-adb4-9a7e7d6be26e";

        internal const string SoftwareLibraryNode_ServicingPlansNode = "6168e6c1-686e-435e-83bc-7e03d47ce004";

        internal const string SoftwareLibraryNode_WindowsUpdateforBusinessPolicies = "5110c0b3-7e7e-485b-acee-0f330c81f833";

        internal const string SoftwareLibraryNode_Microsoft365ServicingNode = "bbfb3cb4-faa1-4d5b-8c13-860c54428af9";

        internal const string SoftwareLibraryNode_M365ADeploymentPlansNode = "d0d393d2-2420-470c-ad65-a8cc91acd9bc";

        internal const string SoftwareLibraryNode_ConnectionHealthNode = "33f4f445-6a6a-42c9-b00d-91cec86fc8dc";

        internal const string SoftwareLibraryNode_EdgeBrowserManagementRootNode = "0fcf2fe7-16ce-492b-95b5-40e4878e0b2a";

        internal const string SoftwareLibraryNode_EdgeBrowserUpdateNode = "e12945da-4191-47db-90cc-bdcaab223fbd";

        internal const string SoftwareLibraryNode_O365Servicing = "77553288-f6a0-4524-8505-8b3a171a9696";

        internal const string SoftwareLibraryNode_OfficeProplusReadiness = "e2174525-006c-4690-b81a-50b4f27cc68d";

        internal const string SoftwareLibraryNode_OfficePilot = "5c528248-aa36-465a-8e9b-1b94097ade1d";

        internal const string SoftwareLibraryNode_Office365Updates = "64b80664-3097-47be-909c-514ecd544f4b";

        internal const string SoftwareLibraryNode_Scripts = "17c634c0-5a32-4d92-a274-2c0ee3937735";

        /// <summary>
        /// This and the next three ids make up the list for MenuType.SoftwareUpdate, though Get
        /// lists them in a different order: this one, then WindowsFeatureUpdatesItem,
        /// MicrosoftEdgeUpdatesItem and Office365UpdatesItem.
        /// </summary>
        internal const string SoftwareLibraryNode_SoftwareUpdatesItem = "5360fd7a-a1c4-428f-91c9-89a4c5565ce1";

        internal const string SoftwareLibraryNode_Office365UpdatesItem = "ef93deea-a0bc-4f36-9b48-a510ac5340eb";

        internal const string SoftwareLibraryNode_MicrosoftEdgeUpdatesItem = "0fe4aa90-e0aa-4846-b83f-257fc557ed8c";

        internal const string SoftwareLibraryNode_WindowsFeatureUpdatesItem = "6d833cef-aa77-4018-943c-627979f5905c";

        /// <summary>
        /// The ToolsNode_ and WhatsNewNode_ ids close the constant list; Get names none of them.
        /// </summary>
        internal const string ToolsNode_ToolsOverview = "de776712-cf0c-4c2d-9939-2035859127a7";

        internal const string ToolsNode_NamespaceNode = "88d810e0-f61e-418a-b974-1d548c5170a5";

        internal const string WhatsNewNode_WhatsNewNodeOverview = "80d59d6f-4581-4bd6-93e4-940a36f9a160";

        /// <summary>
        /// Returns an array of Guids belonging to specified menu type
        /// </summary>
        public static Guid[] Get(MenuType menuType)
        {
            // Each case returns straight away, so there is no fall-through, apart from the two
            // stacked labels for User and UserGroup. Ids named by a constant and ids written
            // inline are mixed freely, because ParseGuids only sees strings.
            switch (menuType)
            {
                // For a single-entry case the result is a one-element array, e.g.
                // Get(MenuType.Application) has Length 1.
                case MenuType.Application:
                    return ParseGuids(
                        "968164ab-af86-459c-b89e-d3a49c05d367"
                     );
                case MenuType.ApplicationDeploymentType:
                    return ParseGuids(
                        "09950ae2-000e-45b2-bfd6-6c7d66b8c34a"
                     );
                // The *Node menu types resolve to a container node constant, while the matching
                // item types, such as Application above, use inline ids.
                case MenuType.ApplicationNode:
                    return ParseGuids(
                        SoftwareLibraryNode_ApplicationsNode
                     );
                case MenuType.BootImage:
                    return ParseGuids(
                        "7a5f089c-ea90-4da2-aee9-d6d2673a861f"
                     );
                // Traced: Get(MenuType.ClientHealth) passes three strings to ParseGuids and
                // returns a Guid[3] whose elements keep the order written here.
                case MenuType.ClientHealth:
                    return ParseGuids(
                        "0eb25366-3f67-4c5f-8246-76223bdfcd89",
                        "8c0ae624-8d87-4eaa-bc2b-5e2e04be925e",
                        "1edea6be-03eb-410c-be3a-0dcde81d92dd"
                     );
                case MenuType.ClientSettings:
                    return ParseGuids(
                        "160637c3-955f-4643-a8e7-0e75ed4e7c6f",
                        "ac5cbf00-ea7e-4a69-b378-a20310b88583"
                     );
                // Returns three ids: two inline literals and then Query_DeviceCollection.
                case MenuType.DeviceCollection:
                    return ParseGuids(
                        "3785759b-db2c-414e-a540-e879497c6f97",
                        "e92615d6-9df3-49ba-a8c9-6ecb0e8b956b",
                        ConsoleRootNodeIds.Query_DeviceCollection
                     );
                case MenuType.Content:
                    return ParseGuids(
                        "d1cf0cc0-be8b-4dff-9333-05b53d067295",
                        "14214306-59f0-46cf-b453-a649f2a249e1"
                     );
                // The longest list: ten inline ids, all returned in one array, so a Deployment
                // menu attaches to each of the ten nodes.
                case MenuType.Deployment:
                    return ParseGuids(
                        "172d85e7-bb7a-4479-a6a2-768f175b75cb",
                        "4f89279a-6f64-467a-8e04-f35cda1f50a4",
                        "8d4785b2-b055-43e2-afb1-a9347c95d971",
                        "93218e21-485a-4e2b-9f23-77c76145e214",
                        "20313308-298b-4c29-9830-292c57dc83d3",
                        "21581552-82c3-42f7-b0bd-c48f04f2d148",
                        "d1621955-48ad-4bba-9c85-95f74c0c6538",
                        "f4739863-3c18-42c0-84cc-f214fe1be509",
                        "9a0e2197-51a4-439d-99ea-67edc451a51e",
                        "adab1364-cf7d-4b07-8863-e9252e506e62"
                     );
                // Nine ids in all, starting with Query_SingleDevice and ending with
                // AssetManagementNode_SoftwareUpdates, with seven inline ids between them.
                case MenuType.Device:
                    return ParseGuids(
                        ConsoleRootNodeIds.Query_SingleDevice,
                        "3fd01cd1-9e01-461e-92cd-94866b8d1f39",
                        "0770186d-ea57-4276-a46b-7344ae081b58",
                        "64db983c-10bc-4b47-8f2d-cfff48f34faf",
                        "2b646eff-442b-410e-adf3-d4ec699e0ab4",
                        "cbe3631f-901e-49ea-b3c2-4e32996720cd",
                        "fb04b7a5-bc4c-4468-8eb8-937d8eb90efb",
                        "9b73a906-6908-4316-b61e-cbab300c9791",
                        AssetManagementNode_SoftwareUpdates
                     );
                case MenuType.DevicesNode:
                    return ParseGuids(
                        AssetManagementNode_Devices
                     );
                // Returns two ids: the DiscoveryMethods constant first, then an inline id.
                case MenuType.Discovery:
                    return ParseGuids(
                        SiteConfigurationNode_DiscoveryMethods,
                        "5dd919f0-9888-497c-aedb-c9eee690f8f9"
                     );
                case MenuType.DistributionPoint:
                    return ParseGuids(
                        "aaf6fdee-9cf8-419c-8a5d-b4c4ab66dd55",
                        "d8718784-99d5-4449-bc28-a26631fafc07"
                     );
                case MenuType.DriverPackage:
                    return ParseGuids(
                        "4b05362e-3ea4-4931-aa2d-3d889b1d75e4"
                     );
                case MenuType.ImagePackage:
                    return ParseGuids(
                        "828a154e-4c7d-4d7f-ba6c-268443cdb4e8"
                     );
                case MenuType.MalwareDetected:
                    return ParseGuids(
                        "14f64c21-2b83-4949-9751-1453676f52e9"
                     );
                case MenuType.OsImagesNode:
                    return ParseGuids(
                        SoftwareLibraryNode_SmsOSImageNode
                     );
                case MenuType.OsInstallPackage:
                    return ParseGuids(
                        "7d0f75ec-3502-4b9d-b3ce-7b18b29942e8"
                     );
                case MenuType.Package:
                    return ParseGuids(
                        "9c69b0aa-a27c-43c9-8c26-5f964106a881"
                     );
                case MenuType.PackageNode:
                    return ParseGuids(
                        SoftwareLibraryNode_SmsPackageNode
                     );
                case MenuType.Queries:
                    return ParseGuids(
                        "186eaf52-8767-4522-aa34-584d0615961f",
                        "c8137990-aa6b-4e1f-867a-4971fb2a08ef"
                     );
                // Returns two ids: the CategoriesNode constant first, then an inline id.
                case MenuType.SecurityScopes:
                    return ParseGuids(
                        SiteConfigurationNode_CategoriesNode,
                        "bfd32664-b4b7-4926-91a9-1ebbedddd453"
                     );
                // Built only from named constants, so a Guid[4] comes back in the order listed,
                // not the order the constants are declared in.
                case MenuType.SoftwareUpdate:
                    return ParseGuids(
                        SoftwareLibraryNode_SoftwareUpdatesItem,
                        SoftwareLibraryNode_WindowsFeatureUpdatesItem,
                        SoftwareLibraryNode_MicrosoftEdgeUpdatesItem,
                        SoftwareLibraryNode_Office365UpdatesItem
                     );
                case MenuType.SoftwareUpdateDeployment:
                    return ParseGuids(
                        "aa1cf6ab-d613-466d-a6f5-63c55370ee0a",
                        "eaf4069d-1bf5-4a5e-ba8c-64c79a825d4b"
                     );
                case MenuType.SoftwareUpdateGroup:
                    return ParseGuids(
                        "2853886b-cce5-4ed4-af43-df69efb2e7d8",
                        "bb1a22d4-816f-438c-b6e7-51cbc210112f"
                     );
                case MenuType.SoftwareUpdatePackage:
                    return ParseGuids(
                        "606d3a81-6817-423c-bbe0-0c5c3e79c4ec"
                     );
                case MenuType.SoftwareUpdatesNode:
                    return ParseGuids(
                        SoftwareLibraryNode_AllUpdatesNode
                     );
                case MenuType.TaskSequence:
                    return ParseGuids(
                        "f2c07bfb-d83d-4e0b-969b-5da6321c28c2"
                     );
                case MenuType.UpdatesAndServicing:
                    return ParseGuids(
                        "8974aad6-046c-49f2-b050-b9b92b59b2a8"
                     );
                // Both labels share one list, so Get(MenuType.User) and Get(MenuType.UserGroup)
                // return equal contents: Query_SingleUser, then one inline id. Each call still
                // builds its own array, so changing one result does not change the other.
                case MenuType.User:
                case MenuType.UserGroup:
                    return ParseGuids(
                        ConsoleRootNodeIds.Query_SingleUser,
                        "a2560e1f-dd80-4280-8e8e-cbd9c6794ba7"
                     );
                case MenuType.UserCollection:
                    return ParseGuids(
                        "34446c89-5a0d-4287-88e5-9c87d832a946",
                        "9270f88a-b739-4e3a-9fea-5a2af31154b2"
                     );
                case MenuType.UsersNode:
                    return ParseGuids(
                        AssetManagementNode_Users
                    );
                // Any MenuType value not listed above ends up here, including a number cast to
                // MenuType that matches no named member; string.Format then prints the number,
                // e.g. "Unknown menu type: 99".
                default:
                    throw new ArgumentException(string.Format("Unknown menu type: {0}", menuType));
            }
        }

        /// <summary>
        /// The params array lets each case pass its ids as a plain list. Order is kept, and an
        /// empty list would give an empty array, though no case passes zero ids. A null element
        /// makes Guid.Parse throw ArgumentNullException, and malformed text makes it throw
        /// FormatException.
        /// </summary>
        private static Guid[] ParseGuids(params string[] guids)
        {
            // ToArray forces the lazy Select to run here, so any parse failure is thrown inside
            // this call rather than later while the caller enumerates. It also means the caller
            // gets a fully built array.
            return guids.Select(x => Guid.Parse(x)).ToArray();
        }
    }
}
