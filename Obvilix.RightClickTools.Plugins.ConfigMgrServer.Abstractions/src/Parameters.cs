using System;
using System.Linq;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Defines the parameters available in different parts of the plugin system.
    /// </summary>
    public static class Parameters
    {
        /// <summary>
        /// The string name of the sms provider
        /// </summary>
        public const string SmsProvider = @"SmsProvider";
        /// <summary>
        /// The string name of the container node ID
        /// </summary>
        public const string ContainerNodeID = @"ContainerNodeID";
        /// <summary>
        /// The string name for the root view
        /// </summary>
        public const string RootView = @"RootView";
        /// <summary>
        /// The string name for the device collection
        /// </summary>
        public const string Device = @"Device";
        /// <summary>
        /// The string name for the user collection
        /// </summary>
        public const string Collection = @"Collection";
        /// <summary>
        /// The string name of the collections
        /// </summary>
        public const string Collections = @"Collections";
        /// <summary>
        /// Thestring name of the user
        /// </summary>
        public const string User = @"User";
        /// <summary>
        /// The string name of the collection id
        /// </summary>
        public const string CollectionID = @"CollectionID";
        /// <summary>
        /// The string name of the collection ids
        /// </summary>
        public const string CollectionIDs = @"CollectionIDs";
        /// <summary>
        /// The string name of if the targets have subfolders
        /// </summary>
        public const string HasSubfolders = @"HasSubfolders";
        /// <summary>
        /// The string name of if the targets have subcollections
        /// </summary>
        public const string HasSubcollections = @"HasSubcollections";

        /// <summary>
        /// The string name of the operation id
        /// </summary>
        public const string OperationID = @"OperationID";
        /// <summary>
        /// The string name of each client operation
        /// </summary>
        public const string ListClientOperations = @"ListClientOperations";

        /// <summary>
        /// The string name of the resource ids
        /// </summary>
        public const string ResourceIDs = @"ResourceIDs";
        /// <summary>
        /// The string name of the targeted action
        /// </summary>
        public const string ComputerAction = @"ComputerAction";
        /// <summary>
        /// The string name of the targeted action
        /// </summary>
        public const string UserAction = @"UserAction";
        /// <summary>
        /// The string name of the SiteSystemRole
        /// </summary>
        public const string SiteSystemRole = @"SiteSystemRole";
        /// <summary>
        /// Specifies that the Plugin Host should call the editor for a pre-defined list of actions from a device.
        /// </summary>
        public const string GetComputerActionsFromPlugins = @"GetComputerActionsFromPlugins";
        /// <summary>
        /// Specifies that the Plugin Host should call the editor for a pre-defined list of actions from a user.
        /// </summary>
        public const string GetUsernameActionsFromPlugins = @"GetUsernameActionsFromPlugins";
        /// <summary>
        /// Specifies that the Plugin Host should call the editor for a pre-defined list of actions from an e-mail.
        /// </summary>
        public const string GetEmailActionsFromPlugins = @"GetEmailActionsFromPlugins";

        /// <summary>
        /// Specifies that the Plugin Host should call the editor for a pre-defined list of actions from a querytext.
        /// </summary>
        public const string GetComputerListActionsFromPlugins = @"GetComputerListActionsFromPlugins";
        /// <summary>
        /// Specifies that the Plugin Host should call the editor for a pre-defined list of actions from a querytext.
        /// </summary>
        public const string GetUsernameListActionsFromPlugins = @"GetUsernameListActionsFromPlugins";
        /// <summary>
        /// Specifies that the Plugin Host should call the editor for a pre-defined list of actions from a querytext.
        /// </summary>
        public const string GetEmailListActionsFromPlugins = @"GetEmailListActionsFromPlugins";
        /// <summary>
        /// Defines the name of the string that will contain collection information
        /// </summary>
        public const string CollectionInformation = @"CollectionInformation";
        /// <summary>
        /// Defines if the name should be expressed as a fqdn or not
        /// </summary>
        public const string UseFQDN = @"UseFQDN";
        /// <summary>
        /// Defines a subnet mask for the wildQuery
        /// </summary>
        public const string SubnetMask = @"SubnetMask";
        /// <summary>
        /// Defines a package name
        /// </summary>
        public const string PackageName = @"PackageName";
        /// <summary>
        /// Defines a type for a package
        /// </summary>
        public const string PackageType = @"PackageType";
        /// <summary>
        /// Defines a Package ID
        /// </summary>
        public const string PackageID = @"PackageID";
        /// <summary>
        /// Defines an array of Package IDs
        /// </summary>
        public const string PackageIDs = @"PackageIDs";
        /// <summary>
        /// Defines a Distribution Point Name
        /// </summary>
        public const string DistributionPointName = @"DistributionPointName";
        /// <summary>
        /// Defines a Distribution Group Name
        /// </summary>
        public const string DistributionGroupName = @"DistributionGroupName";
        /// <summary>
        /// Defines a Distribution Group ID
        /// </summary>
        public const string DistributionGroupID = @"DistributionGroupID";
        /// <summary>
        /// Defines a search result view
        /// </summary>
        public const string SearchView = @"SearchView";
        /// <summary>
        /// Defines computers resulting from a search
        /// </summary>
        public const string SearchComputers = @"SearchComputers";
        /// <summary>
        /// Defines usernames resulting from a search
        /// </summary>
        public const string SearchUsers = @"SearchUsers";
        /// <summary>
        /// Defines Software Updates resulting from a search
        /// </summary>
        public const string SearchSoftwareUpdates = @"SearchSoftwareUpdates";
        /// <summary>
        /// Defines applications resulting from a search
        /// </summary>
        public const string SearchApplications = @"SearchApplications";
        /// <summary>
        /// Defines drivers resulting from a search
        /// </summary>
        public const string SearchDrivers = @"SearchDrivers";
        /// <summary>
        /// Defines packages resulting from a search
        /// </summary>
        public const string SearchPackages = @"SearchPackages";
        /// <summary>
        /// Defines deployments resulting from a search
        /// </summary>
        public const string SearchDeployments = @"SearchDeployments";
        /// <summary>
        /// Defines Mac addresses resulting from a search
        /// </summary>
        public const string SearchMacAddresses = @"SearchMacAddresses";
        /// <summary>
        /// Defines the system's search string
        /// </summary>
        public const string SearchString = @"SearchString";
        /// <summary>
        /// Defines add to collection search
        /// </summary>
        public const string AddToCollection = @"AddToCollection";
        /// <summary>
        /// Defines remove from collection search
        /// </summary>
        public const string RemoveFromCollection = @"RemoveFromCollection";
        /// <summary>
        /// Defines the area of the plugin
        /// </summary>
        public const string AssetsAndCompliance = @"AssetsAndCompliance";
        /// <summary>
        /// Defines the area of the plugin
        /// </summary>
        public const string SoftwareLibrary = @"SoftwareLibrary";
        /// <summary>
        /// Defines the area of the plugin
        /// </summary>
        public const string Monitoring = @"Monitoring";
        /// <summary>
        /// Defines the area of the plugin
        /// </summary>
        public const string Administration = @"Administration";
        /// <summary>
        /// Defines the input parameters to feed into the plugin host
        /// </summary>
        public const string InputParameters = @"InputParameters";
        /// <summary>
        /// Defines the plugin host requesting a given item
        /// </summary>
        public const string PluginHost = @"PluginHost";
        /// <summary>
        /// Defines a deployment
        /// </summary>
        public const string Deployment = @"Deployment";
        /// <summary>
        /// Defines a ConfigMgr ContentID which can be translated into a location
        /// </summary>
        public const string ContentID = @"ContentID";
        /// <summary>
        /// Defines an ApprovalRequest GUID
        /// </summary>
        public const string ApprovalRequestGuid = @"ApprovalRequestGuid";
        /// <summary>
        /// Defines an ApprovalRequest Description
        /// </summary>
        public const string ApprovalRequestUserComment = @"ApprovalRequestUserComment";
        /// <summary>
        /// Defines whether I have approved the approval request
        /// </summary>
        public const string ApproveApprovalRequest = @"ApproveApprovalRequest";
        /// <summary>
        /// Defines an Approval Request Comment
        /// </summary>
        public const string ApprovalRequestAdminComment = @"ApprovalRequestAdminComment";
        /// <summary>
        /// Defines an approval request's status
        /// </summary>
        public const string ApprovalStatus = @"ApprovalStatus";
        /// <summary>
        /// Defines a queryText which will be used later
        /// </summary>
        public const string QueryText = @"QueryText";
        /// <summary>
        /// Defines Query ID
        /// </summary>
        public const string QueryID = @"QueryID";
        /// <summary>
        /// Defines a QueryText
        /// </summary>
        public const string Query = @"Query";
        /// <summary>
        /// Defines a query name
        /// </summary>
        public const string QueryName = @"QueryName";
        /// <summary>
        /// Defines platform queries to execute
        /// </summary>
        public const string StatusMessageQuery = @"StatusMessageQuery";
        /// <summary>
        /// Defines whether the platform query contains search parameters
        /// </summary>
        public const string HasParameters = @"HasParameters";
        /// <summary>
        /// Defines an expression to check a collection against
        /// </summary>
        public const string Expression = @"Expression";
        /// <summary>
        /// Defines the new name for an item
        /// </summary>
        public const string NewName = @"NewName";
        /// <summary>
        /// Defines the class name for the platform query to execute
        /// </summary>
        public const string TargetClassName = @"TargetClassName";
        /// <summary>
        /// Defines a collection ID to which to limit query operations
        /// </summary>
        public const string LimitToCollectionID = @"LimitToCollectionID";
        /// <summary>
        /// Defines an operation comment that will be saved to Activity Monitor
        /// </summary>
        public const string Comments = @"Comments";
        /// <summary>
        /// Defines a boolean value specifying whether an operation should return detailed data
        /// </summary>
        public const string DetailedData = @"DetailedData";
        /// <summary>
        /// Defines a character that should be used to seperate columns
        /// </summary>
        public const string ColumnSeparator = @"ColumnSeparator";
        /// <summary>
        /// Defines a character that should be used to seperate rows
        /// </summary>
        public const string DataSeparator = @"DataSeparator";
        /// <summary>
        /// Defines a category ID
        /// </summary>
        public const string CategoryID = @"CategoryID";
        /// <summary>
        /// Defines an object key
        /// </summary>
        public const string ObjectKey = @"ObjectKey";
        /// <summary>
        /// Defines the object type
        /// </summary>
        public const string ObjectTypeID = @"ObjectTypeID";
        /// <summary>
        /// Defines a SQL Account that can be used for custom queries
        /// </summary>
        public const string SqlAccountDomain = @"SqlAccountDomain";
        /// <summary>
        /// Defines a SQL Account that can be used for custom queries
        /// </summary>
        public const string SqlAccountUsername = @"SqlAccountUsername";
        /// <summary>
        /// Defines a SQL Account that can be used for custom queries
        /// </summary>
        public const string SqlAccountPassword = @"SqlAccountPassword";
        /// <summary>
        /// Defines computers that should be sent into a plugin
        /// </summary>
        public const string Computers = @"Computers";
        /// <summary>
        /// Defines users that should be sent into a plugin
        /// </summary>
        public const string Users = @"Users";
        /// <summary>
        /// Defines the title text for messageboxes 
        /// </summary>
        public const string Title = @"Title";
        /// <summary>
        /// Defines the sub-text within a text-block of a messagebox
        /// </summary>
        public const string SubText = @"SubText";
        /// <summary>
        /// Defines a Null object result
        /// </summary>
        public const string Null = @"Null";
        /// <summary>
        /// Defines a software update group id
        /// </summary>
        public const string SoftwareUpdateGroupId = @"SoftwareUpdateGroupId";
        /// <summary>
        /// Defines a CI_UniqueID for Software Updates
        /// </summary>
        public const string CI_ID = @"CI_ID";
        /// <summary>
        /// Defines an application model name
        /// </summary>
        public const string ApplicationModelName = @"ApplicationModelName";
        /// <summary>
        /// Defines an application model ID
        /// </summary>
        public const string ApplicationModelId = @"ApplicationModelId";
        /// <summary>
        /// Defines a filter
        /// </summary>
        public const string Filter = @"Filter";
        /// <summary>
        /// Defines a instance key (CI_ID) for a model.
        /// </summary>
        public const string InstanceKey = @"InstanceKey";
        /// <summary>
        /// Defines a guid for a member collection
        /// </summary>
        public const string MemberGUID = @"MemberGUID";
        /// <summary>
        /// Defines a Guid for a member object
        /// </summary>
        public const string MemberID = @"MemberID";
        /// <summary>
        /// Defines an object type as a human-readable string.
        /// </summary>
        public const string ObjectType = @"ObjectType";
        /// <summary>
        /// Defines the name of the object type (the name of the content, not the Guid.
        /// </summary>
        public const string ObjectTypeName = @"ObjectTypeName";
        /// <summary>
        /// Defines a source site
        /// </summary>
        public const string SourceSite = @"SourceSite";
        /// <summary>
        /// Defines a list of MAC Addresses
        /// </summary>
        public const string MACAddresses = @"MACAddresses";
        /// <summary>
        /// Defines a list of SMBIOS GUIDs
        /// </summary>
        public const string SmBiosGuids = @"SmBiosGuids";
        /// <summary>
        /// Defines a DateTime
        /// </summary>
        public const string DateTime = @"DateTime";
        /// <summary>
        /// Defines an LDAP Path
        /// </summary>
        public const string AdPath = @"ADPath";
        /// <summary>
        /// Defines a URL
        /// </summary>
        public const string URL = @"URL";
        /// <summary>
        /// Defines an ApplicationID from Global.ConfigMgrApplicationFingerPrintInventoryStronglyTyped
        /// </summary>
        public const string ApplicationId = @"ApplicationID";
        /// <summary>
        /// Defines an DeviceID from Global.ConfigMgrApplicationFingerPrintInventoryStronglyTyped
        /// </summary>
        public const string DeviceId = @"DeviceID";
        /// <summary>
        /// Defines an UniqueDeviceID from Global.ConfigMgrApplicationFingerPrintInventoryStronglyTyped
        /// </summary>
        public const string SignedDeviceId = @"SignedDeviceId";
        /// <summary>
        /// Defines an OSArchitecture from Global.ConfigMgrApplicationFingerPrintInventoryStronglyTyped
        /// </summary>
        public const string OSArchitecture = @"OSArchitecture";
        /// <summary>
        /// Defines an OSProductType from Global.ConfigMgrApplicationFingerPrintInventoryStronglyTyped
        /// </summary>
        public const string OSProductType = @"OSProductType";
        /// <summary>
        /// Defines an OSVersion from Global.ConfigMgrApplicationFingerPrintInventoryStronglyTyped
        /// </summary>
        public const string OSVersion = @"OSVersion";
        /// <summary>
        /// Defines the principle file to execute with the ClientOperation
        /// </summary>
        public const string ScriptName = @"ScriptName";
        /// <summary>
        /// Defines the ScriptHash to identify a script
        /// </summary>
        public const string ScriptHash = @"ScriptHash";
        /// <summary>
        /// Defines the ScanType for Defender Client Actions
        /// </summary>
        public const string ScanType = @"ScanType";
        /// <summary>
        /// String value for AdminService
        /// </summary>
        public const string AdminService = @"AdminService";
        /// <summary>
        /// String value for MeId GUIDs
        /// </summary>
        public const string MeIdGuids = @"MeIdGuids";
        /// <summary>
        /// String value for BitLockerSearchConfigMgr
        /// </summary>
        public const string BitLockerSearchConfigMgr = @"BitLockerSearchConfigMgr";
    }
}
