namespace Obvilix.Core.Plugins.Base.GlobalResources;

using System.CodeDom.Compiler;
using System.Resources;

public partial class GlobalResources
{
    /// <summary>
    /// Looks up a localized string similar to Product.
    /// </summary>
    public static string Product => ResourceManager.GetString("Product", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ProductionClientVersion.
    /// </summary>
    public static string ProductionClientVersion => ResourceManager.GetString("ProductionClientVersion", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ProductName.
    /// </summary>
    public static string ProductName => ResourceManager.GetString("ProductName", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ProductType.
    /// </summary>
    public static string ProductType => ResourceManager.GetString("ProductType", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Profile.
    /// </summary>
    public static string Profile => ResourceManager.GetString("Profile", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ProfileID.
    /// </summary>
    public static string ProfileID => ResourceManager.GetString("ProfileID", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ProfileName.
    /// </summary>
    public static string ProfileName => ResourceManager.GetString("ProfileName", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ProfilePath.
    /// </summary>
    public static string ProfilePath => ResourceManager.GetString("ProfilePath", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ProfilePathExists.
    /// </summary>
    public static string ProfilePathExists => ResourceManager.GetString("ProfilePathExists", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Profiles.
    /// </summary>
    public static string Profiles => ResourceManager.GetString("Profiles", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Program.
    /// </summary>
    public static string Program => ResourceManager.GetString("Program", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ProgramFlags.
    /// </summary>
    public static string ProgramFlags => ResourceManager.GetString("ProgramFlags", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ProgramID.
    /// </summary>
    public static string ProgramID => ResourceManager.GetString("ProgramID", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ProgramName.
    /// </summary>
    public static string ProgramName => ResourceManager.GetString("ProgramName", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ProgressText.
    /// </summary>
    public static string ProgressText => ResourceManager.GetString("ProgressText", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to PromptUser.
    /// </summary>
    public static string PromptUser => ResourceManager.GetString("PromptUser", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to PropagationFlags.
    /// </summary>
    public static string PropagationFlags => ResourceManager.GetString("PropagationFlags", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ProtectAllVolumes.
    /// </summary>
    public static string ProtectAllVolumes => ResourceManager.GetString("ProtectAllVolumes", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Protected.
    /// </summary>
    public static string Protected => ResourceManager.GetString("Protected", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ProtectionStatus.
    /// </summary>
    public static string ProtectionStatus => ResourceManager.GetString("ProtectionStatus", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ProtectVolume.
    /// </summary>
    public static string ProtectVolume => ResourceManager.GetString("ProtectVolume", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ProvideAnalyticsDataToObvilix.
    /// </summary>
    public static string ProvideAnalyticsDataToObvilix => ResourceManager.GetString("ProvideAnalyticsDataToObvilix", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ProvisionTpm.
    /// </summary>
    public static string ProvisionTpm => ResourceManager.GetString("ProvisionTpm", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ProxyID.
    /// </summary>
    public static string ProxyID => ResourceManager.GetString("ProxyID", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ProxyManagementPoint.
    /// </summary>
    public static string ProxyManagementPoint => ResourceManager.GetString("ProxyManagementPoint", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Public.
    /// </summary>
    public static string Public => ResourceManager.GetString("Public", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to PublicKey.
    /// </summary>
    public static string PublicKey => ResourceManager.GetString("PublicKey", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Published.
    /// </summary>
    public static string Published => ResourceManager.GetString("Published", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Publisher.
    /// </summary>
    public static string Publisher => ResourceManager.GetString("Publisher", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to PublisherDeviceID.
    /// </summary>
    public static string PublisherDeviceID => ResourceManager.GetString("PublisherDeviceID", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to PublishingPath.
    /// </summary>
    public static string PublishingPath => ResourceManager.GetString("PublishingPath", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to PublishingStatus.
    /// </summary>
    public static string PublishingStatus => ResourceManager.GetString("PublishingStatus", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to PXEPassword.
    /// </summary>
    public static string PXEPassword => ResourceManager.GetString("PXEPassword", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Query.
    /// </summary>
    public static string Query => ResourceManager.GetString("Query", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to QueryID.
    /// </summary>
    public static string QueryID => ResourceManager.GetString("QueryID", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to QueryName.
    /// </summary>
    public static string QueryName => ResourceManager.GetString("QueryName", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to QueryText.
    /// </summary>
    public static string QueryText => ResourceManager.GetString("QueryText", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to QueryValues.
    /// </summary>
    public static string QueryValues => ResourceManager.GetString("QueryValues", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to QUESTION.
    /// </summary>
    public static string QUESTION => ResourceManager.GetString("QUESTION", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to QWord.
    /// </summary>
    public static string QWord => ResourceManager.GetString("QWord", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Ram.
    /// </summary>
    public static string Ram => ResourceManager.GetString("Ram", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RateLimitsEnabled.
    /// </summary>
    public static string RateLimitsEnabled => ResourceManager.GetString("RateLimitsEnabled", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RDPComputer.
    /// </summary>
    public static string RDPComputer => ResourceManager.GetString("RDPComputer", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ReadKey.
    /// </summary>
    public static string ReadKey => ResourceManager.GetString("ReadKey", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ReadOnly.
    /// </summary>
    public static string ReadOnly => ResourceManager.GetString("ReadOnly", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ReadPermissions.
    /// </summary>
    public static string ReadPermissions => ResourceManager.GetString("ReadPermissions", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Reason.
    /// </summary>
    public static string Reason => ResourceManager.GetString("Reason", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RebootOutsideServiceWindows.
    /// </summary>
    public static string RebootOutsideServiceWindows => ResourceManager.GetString("RebootOutsideServiceWindows", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ObvilixAction.
    /// </summary>
    public static string ObvilixAction => ResourceManager.GetString("ObvilixAction", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RecoveryKey.
    /// </summary>
    public static string RecoveryKey => ResourceManager.GetString("RecoveryKey", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RecoveryKeyId.
    /// </summary>
    public static string RecoveryKeyId => ResourceManager.GetString("RecoveryKeyId", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RecoveryKeyLastUpdateTime.
    /// </summary>
    public static string RecoveryKeyLastUpdateTime => ResourceManager.GetString("RecoveryKeyLastUpdateTime", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Recurse.
    /// </summary>
    public static string Recurse => ResourceManager.GetString("Recurse", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Recursive.
    /// </summary>
    public static string Recursive => ResourceManager.GetString("Recursive", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RedistributeContenttoDistributionPoint.
    /// </summary>
    public static string RedistributeContenttoDistributionPoint => ResourceManager.GetString("RedistributeContenttoDistributionPoint", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RedistributeContenttoDistributionPointGroup.
    /// </summary>
    public static string RedistributeContenttoDistributionPointGroup => ResourceManager.GetString("RedistributeContenttoDistributionPointGroup", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ReferencedDrivers.
    /// </summary>
    public static string ReferencedDrivers => ResourceManager.GetString("ReferencedDrivers", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ReferencesCount.
    /// </summary>
    public static string ReferencesCount => ResourceManager.GetString("ReferencesCount", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RefPackageID.
    /// </summary>
    public static string RefPackageID => ResourceManager.GetString("RefPackageID", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RefreshPkgSourceFlag.
    /// </summary>
    public static string RefreshPkgSourceFlag => ResourceManager.GetString("RefreshPkgSourceFlag", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RefreshSchedule.
    /// </summary>
    public static string RefreshSchedule => ResourceManager.GetString("RefreshSchedule", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RefreshType.
    /// </summary>
    public static string RefreshType => ResourceManager.GetString("RefreshType", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RefreshUpdatesComplianceState.
    /// </summary>
    public static string RefreshUpdatesComplianceState => ResourceManager.GetString("RefreshUpdatesComplianceState", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RegenerateBitLockerRecoveryKey.
    /// </summary>
    public static string RegenerateBitLockerRecoveryKey => ResourceManager.GetString("RegenerateBitLockerRecoveryKey", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Region.
    /// </summary>
    public static string Region => ResourceManager.GetString("Region", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RegisteredUser.
    /// </summary>
    public static string RegisteredUser => ResourceManager.GetString("RegisteredUser", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Registry.
    /// </summary>
    public static string Registry => ResourceManager.GetString("Registry", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RegistryExclusions.
    /// </summary>
    public static string RegistryExclusions => ResourceManager.GetString("RegistryExclusions", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RegistryKey.
    /// </summary>
    public static string RegistryKey => ResourceManager.GetString("RegistryKey", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RegistryKeys.
    /// </summary>
    public static string RegistryKeys => ResourceManager.GetString("RegistryKeys", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RegistryValues.
    /// </summary>
    public static string RegistryValues => ResourceManager.GetString("RegistryValues", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ReleaseDate.
    /// </summary>
    public static string ReleaseDate => ResourceManager.GetString("ReleaseDate", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RemediatedCount.
    /// </summary>
    public static string RemediatedCount => ResourceManager.GetString("RemediatedCount", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RemoteControl.
    /// </summary>
    public static string RemoteControl => ResourceManager.GetString("RemoteControl", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RemoteLockState.
    /// </summary>
    public static string RemoteLockState => ResourceManager.GetString("RemoteLockState", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RemoteLockStateTimeStamp.
    /// </summary>
    public static string RemoteLockStateTimeStamp => ResourceManager.GetString("RemoteLockStateTimeStamp", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Removable.
    /// </summary>
    public static string Removable => ResourceManager.GetString("Removable", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Remove.
    /// </summary>
    public static string Remove => ResourceManager.GetString("Remove", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RemoveAccountFromGroup.
    /// </summary>
    public static string RemoveAccountFromGroup => ResourceManager.GetString("RemoveAccountFromGroup", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RemoveAllFileExclusions.
    /// </summary>
    public static string RemoveAllFileExclusions => ResourceManager.GetString("RemoveAllFileExclusions", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RemoveAllRegistryExclusions.
    /// </summary>
    public static string RemoveAllRegistryExclusions => ResourceManager.GetString("RemoveAllRegistryExclusions", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RemoveContentfromDistributionPoint.
    /// </summary>
    public static string RemoveContentfromDistributionPoint => ResourceManager.GetString("RemoveContentfromDistributionPoint", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RemoveContentfromDistributionPointGroup.
    /// </summary>
    public static string RemoveContentfromDistributionPointGroup => ResourceManager.GetString("RemoveContentfromDistributionPointGroup", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RemoveDevicesfromCollection.
    /// </summary>
    public static string RemoveDevicesfromCollection => ResourceManager.GetString("RemoveDevicesfromCollection", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RemoveDevicesfromCollectionbyResourceId.
    /// </summary>
    public static string RemoveDevicesfromCollectionbyResourceId => ResourceManager.GetString("RemoveDevicesfromCollectionbyResourceId", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RemoveFileExclusions.
    /// </summary>
    public static string RemoveFileExclusions => ResourceManager.GetString("RemoveFileExclusions", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RemoveFromCollection.
    /// </summary>
    public static string RemoveFromCollection => ResourceManager.GetString("RemoveFromCollection", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RemoveItemfromSecurityScope.
    /// </summary>
    public static string RemoveItemfromSecurityScope => ResourceManager.GetString("RemoveItemfromSecurityScope", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RemoveItemsFromCache.
    /// </summary>
    public static string RemoveItemsFromCache => ResourceManager.GetString("RemoveItemsFromCache", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RemovePermission.
    /// </summary>
    public static string RemovePermission => ResourceManager.GetString("RemovePermission", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RemovePermissionFromRole.
    /// </summary>
    public static string RemovePermissionFromRole => ResourceManager.GetString("RemovePermissionFromRole", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RemoveRegistryExclusion.
    /// </summary>
    public static string RemoveRegistryExclusion => ResourceManager.GetString("RemoveRegistryExclusion", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RemoveUnifiedWriteFilter.
    /// </summary>
    public static string RemoveUnifiedWriteFilter => ResourceManager.GetString("RemoveUnifiedWriteFilter", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RemoveUserFromRole.
    /// </summary>
    public static string RemoveUserFromRole => ResourceManager.GetString("RemoveUserFromRole", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RemoveUsersfromCollection.
    /// </summary>
    public static string RemoveUsersfromCollection => ResourceManager.GetString("RemoveUsersfromCollection", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RemoveUsersfromCollectionbyResourceId.
    /// </summary>
    public static string RemoveUsersfromCollectionbyResourceId => ResourceManager.GetString("RemoveUsersfromCollectionbyResourceId", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RenameProfile.
    /// </summary>
    public static string RenameProfile => ResourceManager.GetString("RenameProfile", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RenameRole.
    /// </summary>
    public static string RenameRole => ResourceManager.GetString("RenameRole", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RenameValue.
    /// </summary>
    public static string RenameValue => ResourceManager.GetString("RenameValue", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RepairConfigMgrClient.
    /// </summary>
    public static string RepairConfigMgrClient => ResourceManager.GetString("RepairConfigMgrClient", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RepeatInterval.
    /// </summary>
    public static string RepeatInterval => ResourceManager.GetString("RepeatInterval", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RepeatRunBehavior.
    /// </summary>
    public static string RepeatRunBehavior => ResourceManager.GetString("RepeatRunBehavior", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RepititionDuration.
    /// </summary>
    public static string RepititionDuration => ResourceManager.GetString("RepititionDuration", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RepititionInterval.
    /// </summary>
    public static string RepititionInterval => ResourceManager.GetString("RepititionInterval", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ReplaceShell.
    /// </summary>
    public static string ReplaceShell => ResourceManager.GetString("ReplaceShell", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ReplaceTextInFile.
    /// </summary>
    public static string ReplaceTextInFile => ResourceManager.GetString("ReplaceTextInFile", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ReplicateToSubSites.
    /// </summary>
    public static string ReplicateToSubSites => ResourceManager.GetString("ReplicateToSubSites", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ReplyFrom.
    /// </summary>
    public static string ReplyFrom => ResourceManager.GetString("ReplyFrom", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ReplyFromHostName.
    /// </summary>
    public static string ReplyFromHostName => ResourceManager.GetString("ReplyFromHostName", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RepopulateAllScopes.
    /// </summary>
    public static string RepopulateAllScopes => ResourceManager.GetString("RepopulateAllScopes", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ReportingSiteCode.
    /// </summary>
    public static string ReportingSiteCode => ResourceManager.GetString("ReportingSiteCode", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Reports.
    /// </summary>
    public static string Reports => ResourceManager.GetString("Reports", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RequestedStatus.
    /// </summary>
    public static string RequestedStatus => ResourceManager.GetString("RequestedStatus", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RequestedTime.
    /// </summary>
    public static string RequestedTime => ResourceManager.GetString("RequestedTime", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RequestGuid.
    /// </summary>
    public static string RequestGuid => ResourceManager.GetString("RequestGuid", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RequireApproval.
    /// </summary>
    public static string RequireApproval => ResourceManager.GetString("RequireApproval", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Required.
    /// </summary>
    public static string Required => ResourceManager.GetString("Required", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RequireExclusiveHandling.
    /// </summary>
    public static string RequireExclusiveHandling => ResourceManager.GetString("RequireExclusiveHandling", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RequirementsDescription.
    /// </summary>
    public static string RequirementsDescription => ResourceManager.GetString("RequirementsDescription", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RequirePlatformSecurityFeatures.
    /// </summary>
    public static string RequirePlatformSecurityFeatures => ResourceManager.GetString("RequirePlatformSecurityFeatures", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RequiresDaughterBoard.
    /// </summary>
    public static string RequiresDaughterBoard => ResourceManager.GetString("RequiresDaughterBoard", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RequiresExclusiveHandling.
    /// </summary>
    public static string RequiresExclusiveHandling => ResourceManager.GetString("RequiresExclusiveHandling", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RequiresUserInput.
    /// </summary>
    public static string RequiresUserInput => ResourceManager.GetString("RequiresUserInput", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RerunDeployment.
    /// </summary>
    public static string RerunDeployment => ResourceManager.GetString("RerunDeployment", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Reserved.
    /// </summary>
    public static string Reserved => ResourceManager.GetString("Reserved", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Reserved2.
    /// </summary>
    public static string Reserved2 => ResourceManager.GetString("Reserved2", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ResetBitLockerRecoveryPassword.
    /// </summary>
    public static string ResetBitLockerRecoveryPassword => ResourceManager.GetString("ResetBitLockerRecoveryPassword", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ResetCapability.
    /// </summary>
    public static string ResetCapability => ResourceManager.GetString("ResetCapability", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ResetCount.
    /// </summary>
    public static string ResetCount => ResourceManager.GetString("ResetCount", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ResetLimit.
    /// </summary>
    public static string ResetLimit => ResourceManager.GetString("ResetLimit", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ResetPassword.
    /// </summary>
    public static string ResetPassword => ResourceManager.GetString("ResetPassword", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ResetUnifedWriteFilterSettings.
    /// </summary>
    public static string ResetUnifedWriteFilterSettings => ResourceManager.GetString("ResetUnifedWriteFilterSettings", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ResourceDomainORWorkgroup.
    /// </summary>
    public static string ResourceDomainORWorkgroup => ResourceManager.GetString("ResourceDomainORWorkgroup", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ResourceExplorer.
    /// </summary>
    public static string ResourceExplorer => ResourceManager.GetString("ResourceExplorer", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ResourceID.
    /// </summary>
    public static string ResourceID => ResourceManager.GetString("ResourceID", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ResourceIDs.
    /// </summary>
    public static string ResourceIDs => ResourceManager.GetString("ResourceIDs", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ResourceNames.
    /// </summary>
    public static string ResourceNames => ResourceManager.GetString("ResourceNames", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ResourceType.
    /// </summary>
    public static string ResourceType => ResourceManager.GetString("ResourceType", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ResponseDelay.
    /// </summary>
    public static string ResponseDelay => ResourceManager.GetString("ResponseDelay", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Restart.
    /// </summary>
    public static string Restart => ResourceManager.GetString("Restart", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RestartAfterProfileApplied.
    /// </summary>
    public static string RestartAfterProfileApplied => ResourceManager.GetString("RestartAfterProfileApplied", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RestartAfterRollback.
    /// </summary>
    public static string RestartAfterRollback => ResourceManager.GetString("RestartAfterRollback", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RestartAfterUninstall.
    /// </summary>
    public static string RestartAfterUninstall => ResourceManager.GetString("RestartAfterUninstall", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RestartComputer.
    /// </summary>
    public static string RestartComputer => ResourceManager.GetString("RestartComputer", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RestartDeadline.
    /// </summary>
    public static string RestartDeadline => ResourceManager.GetString("RestartDeadline", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RestartOnIdle.
    /// </summary>
    public static string RestartOnIdle => ResourceManager.GetString("RestartOnIdle", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RestartRequired.
    /// </summary>
    public static string RestartRequired => ResourceManager.GetString("RestartRequired", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RestartService.
    /// </summary>
    public static string RestartService => ResourceManager.GetString("RestartService", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RestartSMSAgentHost.
    /// </summary>
    public static string RestartSMSAgentHost => ResourceManager.GetString("RestartSMSAgentHost", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RestartSystem.
    /// </summary>
    public static string RestartSystem => ResourceManager.GetString("RestartSystem", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RestoreClientResourceID.
    /// </summary>
    public static string RestoreClientResourceID => ResourceManager.GetString("RestoreClientResourceID", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RestoreLastLogonUserDomain.
    /// </summary>
    public static string RestoreLastLogonUserDomain => ResourceManager.GetString("RestoreLastLogonUserDomain", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RestoreLastLogonUserName.
    /// </summary>
    public static string RestoreLastLogonUserName => ResourceManager.GetString("RestoreLastLogonUserName", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RestoreMACAddresses.
    /// </summary>
    public static string RestoreMACAddresses => ResourceManager.GetString("RestoreMACAddresses", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RestoreName.
    /// </summary>
    public static string RestoreName => ResourceManager.GetString("RestoreName", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Result.
    /// </summary>
    public static string Result => ResourceManager.GetString("Result", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ResultAliasNames.
    /// </summary>
    public static string ResultAliasNames => ResourceManager.GetString("ResultAliasNames", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ResultColumnsNames.
    /// </summary>
    public static string ResultColumnsNames => ResourceManager.GetString("ResultColumnsNames", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ResultInputParameterName.
    /// </summary>
    public static string ResultInputParameterName => ResourceManager.GetString("ResultInputParameterName", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Results.
    /// </summary>
    public static string Results => ResourceManager.GetString("Results", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ResultType.
    /// </summary>
    public static string ResultType => ResourceManager.GetString("ResultType", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ResumeBitLockerVolume.
    /// </summary>
    public static string ResumeBitLockerVolume => ResourceManager.GetString("ResumeBitLockerVolume", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ResumeResult.
    /// </summary>
    public static string ResumeResult => ResourceManager.GetString("ResumeResult", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RetireStatus.
    /// </summary>
    public static string RetireStatus => ResourceManager.GetString("RetireStatus", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RETRY.
    /// </summary>
    public static string RETRY => ResourceManager.GetString("RETRY", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RETRYCANCEL.
    /// </summary>
    public static string RETRYCANCEL => ResourceManager.GetString("RETRYCANCEL", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ReturnCode.
    /// </summary>
    public static string ReturnCode => ResourceManager.GetString("ReturnCode", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Revision.
    /// </summary>
    public static string Revision => ResourceManager.GetString("Revision", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RevisionId.
    /// </summary>
    public static string RevisionId => ResourceManager.GetString("RevisionId", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RevisionNumber.
    /// </summary>
    public static string RevisionNumber => ResourceManager.GetString("RevisionNumber", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Role.
    /// </summary>
    public static string Role => ResourceManager.GetString("Role", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RoleAssignments.
    /// </summary>
    public static string RoleAssignments => ResourceManager.GetString("RoleAssignments", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RoleCount.
    /// </summary>
    public static string RoleCount => ResourceManager.GetString("RoleCount", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RoleDescription.
    /// </summary>
    public static string RoleDescription => ResourceManager.GetString("RoleDescription", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RoleID.
    /// </summary>
    public static string RoleID => ResourceManager.GetString("RoleID", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RoleName.
    /// </summary>
    public static string RoleName => ResourceManager.GetString("RoleName", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RoleNames.
    /// </summary>
    public static string RoleNames => ResourceManager.GetString("RoleNames", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Roles.
    /// </summary>
    public static string Roles => ResourceManager.GetString("Roles", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RollbackProfile.
    /// </summary>
    public static string RollbackProfile => ResourceManager.GetString("RollbackProfile", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RootCauseMessage.
    /// </summary>
    public static string RootCauseMessage => ResourceManager.GetString("RootCauseMessage", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RootView.
    /// </summary>
    public static string RootView => ResourceManager.GetString("RootView", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RootViewAdministrator.
    /// </summary>
    public static string RootViewAdministrator => ResourceManager.GetString("RootViewAdministrator", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RuleGroup.
    /// </summary>
    public static string RuleGroup => ResourceManager.GetString("RuleGroup", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RuleID.
    /// </summary>
    public static string RuleID => ResourceManager.GetString("RuleID", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RuleState.
    /// </summary>
    public static string RuleState => ResourceManager.GetString("RuleState", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RuleUsage.
    /// </summary>
    public static string RuleUsage => ResourceManager.GetString("RuleUsage", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RunAtLogoff.
    /// </summary>
    public static string RunAtLogoff => ResourceManager.GetString("RunAtLogoff", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RunAtLogon.
    /// </summary>
    public static string RunAtLogon => ResourceManager.GetString("RunAtLogon", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RunBuilderAction.
    /// </summary>
    public static string RunBuilderAction => ResourceManager.GetString("RunBuilderAction", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RunCcmEval.
    /// </summary>
    public static string RunCcmEval => ResourceManager.GetString("RunCcmEval", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RunClassMethod.
    /// </summary>
    public static string RunClassMethod => ResourceManager.GetString("RunClassMethod", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RunClientAction.
    /// </summary>
    public static string RunClientAction => ResourceManager.GetString("RunClientAction", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RunClientOperation.
    /// </summary>
    public static string RunClientOperation => ResourceManager.GetString("RunClientOperation", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RunCMWqlQuery.
    /// </summary>
    public static string RunCMWqlQuery => ResourceManager.GetString("RunCMWqlQuery", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RunConfigMgrScriptOnDevices.
    /// </summary>
    public static string RunConfigMgrScriptOnDevices => ResourceManager.GetString("RunConfigMgrScriptOnDevices", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RunDependent.
    /// </summary>
    public static string RunDependent => ResourceManager.GetString("RunDependent", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RunID.
    /// </summary>
    public static string RunID => ResourceManager.GetString("RunID", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RunInstanceMethod.
    /// </summary>
    public static string RunInstanceMethod => ResourceManager.GetString("RunInstanceMethod", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RunOnLastDay.
    /// </summary>
    public static string RunOnLastDay => ResourceManager.GetString("RunOnLastDay", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RunPowerShellScriptBlock.
    /// </summary>
    public static string RunPowerShellScriptBlock => ResourceManager.GetString("RunPowerShellScriptBlock", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RunObvilixAction.
    /// </summary>
    public static string RunObvilixAction => ResourceManager.GetString("RunObvilixAction", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RunSavedAction.
    /// </summary>
    public static string RunSavedAction => ResourceManager.GetString("RunSavedAction", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RunStatusMessageQuery.
    /// </summary>
    public static string RunStatusMessageQuery => ResourceManager.GetString("RunStatusMessageQuery", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RunTask.
    /// </summary>
    public static string RunTask => ResourceManager.GetString("RunTask", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to RunWqlQuery.
    /// </summary>
    public static string RunWqlQuery => ResourceManager.GetString("RunWqlQuery", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to SamAccountName.
    /// </summary>
    public static string SamAccountName => ResourceManager.GetString("SamAccountName", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Saturday.
    /// </summary>
    public static string Saturday => ResourceManager.GetString("Saturday", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to SaveAction.
    /// </summary>
    public static string SaveAction => ResourceManager.GetString("SaveAction", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to SaveProfile.
    /// </summary>
    public static string SaveProfile => ResourceManager.GetString("SaveProfile", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to SaveQuery.
    /// </summary>
    public static string SaveQuery => ResourceManager.GetString("SaveQuery", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to SaveRolesForUser.
    /// </summary>
    public static string SaveRolesForUser => ResourceManager.GetString("SaveRolesForUser", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to SaveRoutes.
    /// </summary>
    public static string SaveRoutes => ResourceManager.GetString("SaveRoutes", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to SccmPXE.
    /// </summary>
    public static string SccmPXE => ResourceManager.GetString("SccmPXE", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to SCEP.
    /// </summary>
    public static string SCEP => ResourceManager.GetString("SCEP", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ScheduledTaskFrequency.
    /// </summary>
    public static string ScheduledTaskFrequency => ResourceManager.GetString("ScheduledTaskFrequency", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ScheduledTaskName.
    /// </summary>
    public static string ScheduledTaskName => ResourceManager.GetString("ScheduledTaskName", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Scheduler.
    /// </summary>
    public static string Scheduler => ResourceManager.GetString("Scheduler", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ScheduleShutdown.
    /// </summary>
    public static string ScheduleShutdown => ResourceManager.GetString("ScheduleShutdown", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ScheduleTask.
    /// </summary>
    public static string ScheduleTask => ResourceManager.GetString("ScheduleTask", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ScheduleTaskDaily.
    /// </summary>
    public static string ScheduleTaskDaily => ResourceManager.GetString("ScheduleTaskDaily", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ScheduleTaskMonthlyByDay.
    /// </summary>
    public static string ScheduleTaskMonthlyByDay => ResourceManager.GetString("ScheduleTaskMonthlyByDay", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ScheduleTaskMonthlyByOccurrence.
    /// </summary>
    public static string ScheduleTaskMonthlyByOccurrence => ResourceManager.GetString("ScheduleTaskMonthlyByOccurrence", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ScheduleTaskWeekly.
    /// </summary>
    public static string ScheduleTaskWeekly => ResourceManager.GetString("ScheduleTaskWeekly", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ScheduleToken.
    /// </summary>
    public static string ScheduleToken => ResourceManager.GetString("ScheduleToken", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Scheme.
    /// </summary>
    public static string Scheme => ResourceManager.GetString("Scheme", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ScopeID.
    /// </summary>
    public static string ScopeID => ResourceManager.GetString("ScopeID", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ScopeIDs.
    /// </summary>
    public static string ScopeIDs => ResourceManager.GetString("ScopeIDs", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ScratchSpace.
    /// </summary>
    public static string ScratchSpace => ResourceManager.GetString("ScratchSpace", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ScriptName.
    /// </summary>
    public static string ScriptName => ResourceManager.GetString("ScriptName", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to ScriptPath.
    /// </summary>
    public static string ScriptPath => ResourceManager.GetString("ScriptPath", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to SDMPackageLocalizedData.
    /// </summary>
    public static string SDMPackageLocalizedData => ResourceManager.GetString("SDMPackageLocalizedData", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to SDMPackageVersion.
    /// </summary>
    public static string SDMPackageVersion => ResourceManager.GetString("SDMPackageVersion", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to SDMPackageXML.
    /// </summary>
    public static string SDMPackageXML => ResourceManager.GetString("SDMPackageXML", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to SearchADComputers.
    /// </summary>
    public static string SearchADComputers => ResourceManager.GetString("SearchADComputers", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to SearchADGroups.
    /// </summary>
    public static string SearchADGroups => ResourceManager.GetString("SearchADGroups", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to SearchADUsers.
    /// </summary>
    public static string SearchADUsers => ResourceManager.GetString("SearchADUsers", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to SearchApplications.
    /// </summary>
    public static string SearchApplications => ResourceManager.GetString("SearchApplications", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to SearchComputers.
    /// </summary>
    public static string SearchComputers => ResourceManager.GetString("SearchComputers", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to SearchDeployments.
    /// </summary>
    public static string SearchDeployments => ResourceManager.GetString("SearchDeployments", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to SearchDrivers.
    /// </summary>
    public static string SearchDrivers => ResourceManager.GetString("SearchDrivers", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to SearchMacAddresses.
    /// </summary>
    public static string SearchMacAddresses => ResourceManager.GetString("SearchMacAddresses", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to SearchPackages.
    /// </summary>
    public static string SearchPackages => ResourceManager.GetString("SearchPackages", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to SearchSoftwareUpdates.
    /// </summary>
    public static string SearchSoftwareUpdates => ResourceManager.GetString("SearchSoftwareUpdates", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to SearchString.
    /// </summary>
    public static string SearchString => ResourceManager.GetString("SearchString", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to SearchUsers.
    /// </summary>
    public static string SearchUsers => ResourceManager.GetString("SearchUsers", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to SearchView.
    /// </summary>
    public static string SearchView => ResourceManager.GetString("SearchView", resourceCulture);

    /// <summary>
    /// Looks up a localized string similar to Second.
    /// </summary>
    public static string Second => ResourceManager.GetString("Second", resourceCulture);
}
