/*
 * Turns a generic CIM instance, read one property at a time through its string indexer, into typed
 * model objects for queries, settings, distribution points and groups, applications, software
 * updates and alerts. The methods share no state and can be called in any order; each one builds
 * and returns a new object. Most properties follow one pattern: look up the name, take its Value,
 * and convert it with an `as` cast. That pattern gives null when the lookup returns null, when
 * Value is null, or when the boxed value is not exactly the target type. String arrays become
 * lists, and a few values are turned into enums, a bool or a wider integer.
 */
using System;
using System.Linq;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer
{
	/// <summary>
	/// Extension methods on IObvilixCimInstance, so a caller that has a CIM instance can write
	/// instance.To_SMS_Query() and so on. Every method indexes the instance right away. A null
	/// instance therefore throws NullReferenceException at the first lookup instead of returning
	/// null.
	/// </summary>
	public static class IObvilixCimInstanceExtensions
	{
		/// <summary>
		/// Builds an SMS_Query from the instance's query properties. Each property is either a
		/// string or a list of strings.
		/// </summary>
		public static SMS_Query To_SMS_Query(this IObvilixCimInstance instance)
		{
			// The three array properties are copied with ToList. A null or mismatched array stays
			// null, and an empty array gives an empty list. Because they are copies, changing a
			// list does not change the array held by the instance.
			return new SMS_Query
			{
				Comments = instance["Comments"]?.Value as string,
				Expression = instance["Expression"]?.Value as string,
				LimitToCollectionID = instance["LimitToCollectionID"]?.Value as string,
				LocalizedCategoryInstanceNames = (instance["LocalizedCategoryInstanceNames"]?.Value as string[])?.ToList(),
				Name = instance["Name"]?.Value as string,
				QueryID = instance["QueryID"]?.Value as string,
				ResultAliasNames = (instance["ResultAliasNames"]?.Value as string[])?.ToList(),
				ResultColumnsNames = (instance["ResultColumnsNames"]?.Value as string[])?.ToList(),
				TargetClassName = instance["TargetClassName"]?.Value as string
			};
		}

		/// <summary>
		/// Builds AntimalwareSettings. Numeric fields are read as uint?, so a value boxed as a
		/// different integer type, such as an int, becomes null here instead of being converted.
		/// </summary>
		public static AntimalwareSettings To_AntimalwareSettings(this IObvilixCimInstance instance)
		{
			// DateCreated and DateModified are set only when Value is already a boxed DateTime. A
			// date held as a string, for example, leaves them null.
			return new AntimalwareSettings
			{
				AssignmentCount = instance["AssignmentCount"]?.Value as uint?,
				CreatedBy = instance["CreatedBy"]?.Value as string,
				DateCreated = instance["DateCreated"]?.Value as DateTime?,
				DateModified = instance["DateModified"]?.Value as DateTime?,
				Description = instance["Description"]?.Value as string,
				Enabled = instance["Enabled"]?.Value as bool?,
				FeatureType = instance["FeatureType"]?.Value as uint?,
				Flags = instance["Flags"]?.Value as uint?,
				LastModifiedBy = instance["LastModifiedBy"]?.Value as string,
				Name = instance["Name"]?.Value as string,
				Priority = instance["Priority"]?.Value as uint?,
				SecuredScopeNames = (instance["SecuredScopeNames"]?.Value as string[])?.ToList(),
				SettingsID = instance["SettingsID"]?.Value as uint?,
				Type = instance["Type"]?.Value as uint?,
				UniqueID = instance["UniqueID"]?.Value as string
			};
		}

		/// <summary>
		/// Builds SMS_DistributionPointInfo from its flag, count, text and numeric properties.
		/// MaintenanceMode is the only property the method changes in meaning rather than just
		/// casting.
		/// </summary>
		public static SMS_DistributionPointInfo To_SMS_DistributionPointInfo(this IObvilixCimInstance instance)
		{
			// MaintenanceMode becomes a plain bool taken from a uint. A value of 1 or 5 gives
			// true, and 0 gives false. A missing, null or non-uint value also gives false, because
			// GetValueOrDefault turns the null into 0. So "not in maintenance" and "unknown"
			// cannot be told apart. Every other property keeps null when it is absent.
			return new SMS_DistributionPointInfo
			{
				AddressScheduleEnabled = instance["AddressScheduleEnabled"]?.Value as bool?,
				BindExcept = instance["BindExcept"]?.Value as string,
				BindPolicy = instance["BindPolicy"]?.Value as bool?,
				BitsEnabled = instance["BitsEnabled"]?.Value as bool?,
				CertificateType = instance["CertificateType"]?.Value as bool?,
				Communication = instance["Communication"]?.Value as uint?,
				Description = instance["Description"]?.Value as string,
				DPFlags = instance["DPFlags"]?.Value as uint?,
				Drive = instance["Drive"]?.Value as string,
				GroupCount = instance["GroupCount"]?.Value as uint?,
				HasRelationship = instance["HasRelationship"]?.Value as bool?,
				HealthCheckEnabled = instance["HealthCheckEnabled"]?.Value as bool?,
				HealthCheckPriority = instance["HealthCheckPriority"]?.Value as uint?,
				HealthCheckSchedule = instance["HealthCheckSchedule"]?.Value as string,
				ID = instance["ID"]?.Value as uint?,
				IdentityGUID = instance["IdentityGUID"]?.Value as string,
				InternetFacing = instance["InternetFacing"]?.Value as bool?,
				IsActive = instance["IsActive"]?.Value as bool?,
				IsMulticast = instance["IsMulticast"]?.Value as bool?,
				IsPeerDP = instance["IsPeerDP"]?.Value as bool?,
				IsProtected = instance["IsProtected"]?.Value as bool?,
				IsPullDP = instance["IsPullDP"]?.Value as bool?,
				IsPXE = instance["IsPXE"]?.Value as bool?,
				MaintenanceMode = (instance["MaintenanceMode"]?.Value as uint?).GetValueOrDefault() != 0,
				NALPath = instance["NALPath"]?.Value as string,
				Name = instance["Name"]?.Value as string,
				OperatingSystem = instance["OperatingSystem"]?.Value as string,
				PreStagingAllowed = instance["PreStagingAllowed"]?.Value as bool?,
				Priority = instance["Priority"]?.Value as uint?,
				PXEPassword = instance["PXEPassword"]?.Value as string,
				RateLimitsEnabled = instance["RateLimitsEnabled"]?.Value as bool?,
				Region = instance["Region"]?.Value as string,
				ResourceType = instance["ResourceType"]?.Value as string,
				ResponseDelay = instance["ResponseDelay"]?.Value as uint?,
				ServerName = instance["ServerName"]?.Value as string,
				ServiceType = instance["ServiceType"]?.Value as uint?,
				ShareName = instance["ShareName"]?.Value as string,
				SiteCode = instance["SiteCode"]?.Value as string,
				SiteName = instance["SiteName"]?.Value as string,
				SupportUnknownMachines = instance["SupportUnknownMachines"]?.Value as bool?,
				TransferRate = instance["TransferRate"]?.Value as uint?,
				UdaSetting = instance["UdaSetting"]?.Value as uint?,
				EnableLEDBAT = instance["EnableLEDBAT"]?.Value as bool?
			};
		}

		/// <summary>
		/// Builds SMS_DPGroupInfo, a group's name, ID and description plus its content and status
		/// counters.
		/// </summary>
		public static SMS_DPGroupInfo To_SMS_DPGroupInfo(this IObvilixCimInstance instance)
		{
			// The counters (NumberSuccess, NumberErrors, NumberInProgress, NumberUnknown) are
			// copied one by one and not checked against MembersCount or each other. A counter that
			// is null stays null rather than becoming 0.
			return new SMS_DPGroupInfo
			{
				AssignedContentCount = instance["AssignedContentCount"]?.Value as uint?,
				Description = instance["Description"]?.Value as string,
				FeatureType = instance["FeatureType"]?.Value as uint?,
				GroupID = instance["GroupID"]?.Value as string,
				MembersCount = instance["MembersCount"]?.Value as uint?,
				Name = instance["Name"]?.Value as string,
				NumberErrors = instance["NumberErrors"]?.Value as uint?,
				NumberInProgress = instance["NumberInProgress"]?.Value as uint?,
				NumberSuccess = instance["NumberSuccess"]?.Value as uint?,
				NumberUnknown = instance["NumberUnknown"]?.Value as uint?
			};
		}

		/// <summary>
		/// Builds SMS_ClientSettings with the same property names as AntimalwareSettings. The
		/// difference is that FeatureType and Type are read into enums.
		/// </summary>
		public static SMS_ClientSettings To_SMS_ClientSettings(this IObvilixCimInstance instance)
		{
			// FeatureType and Type use a direct cast from object to a nullable enum, not an `as`
			// cast. A null Value still gives null. A boxed value whose type cannot be unboxed to
			// the enum throws InvalidCastException instead of giving null, so this method can fail
			// where the others in this class cannot.
			return new SMS_ClientSettings
			{
				AssignmentCount = instance["AssignmentCount"]?.Value as uint?,
				CreatedBy = instance["CreatedBy"]?.Value as string,
				DateCreated = instance["DateCreated"]?.Value as DateTime?,
				DateModified = instance["DateModified"]?.Value as DateTime?,
				Description = instance["Description"]?.Value as string,
				Enabled = instance["Enabled"]?.Value as bool?,
				FeatureType = (ClientSettingFeatureType?)instance["FeatureType"]?.Value,
				Flags = instance["Flags"]?.Value as uint?,
				LastModifiedBy = instance["LastModifiedBy"]?.Value as string,
				Name = instance["Name"]?.Value as string,
				Priority = instance["Priority"]?.Value as uint?,
				SecuredScopeNames = (instance["SecuredScopeNames"]?.Value as string[])?.ToList(),
				SettingsID = instance["SettingsID"]?.Value as uint?,
				Type = (ClientSettingType?)instance["Type"]?.Value,
				UniqueID = instance["UniqueID"]?.Value as string
			};
		}

		/// <summary>
		/// Builds SMS_Application, the largest mapping here. ExecutionContext, EULAAccepted and the
		/// other codes stay as raw uint? values; nothing here turns them into enums.
		/// </summary>
		public static SMS_Application To_SMS_Application(this IObvilixCimInstance instance)
		{
			// The category and platform ID arrays and SecuredScopeNames are copied into lists,
			// with null kept as null. SDMPackageXML is copied as a string and not parsed.
			return new SMS_Application
			{
				ApplicabilityCondition = instance["ApplicabilityCondition"]?.Value as string,
				CategoryInstance_UniqueIDs = (instance["CategoryInstance_UniqueIDs"]?.Value as string[])?.ToList(),
				CI_ID = instance["CI_ID"]?.Value as uint?,
				CI_UniqueID = instance["CI_UniqueID"]?.Value as string,
				CIType_ID = instance["CIType_ID"]?.Value as uint?,
				CIVersion = instance["CIVersion"]?.Value as uint?,
				CreatedBy = instance["CreatedBy"]?.Value as string,
				DateCreated = instance["DateCreated"]?.Value as DateTime?,
				DateLastModified = instance["DateLastModified"]?.Value as DateTime?,
				EffectiveDate = instance["EffectiveDate"]?.Value as DateTime?,
				EULAAccepted = instance["EULAAccepted"]?.Value as uint?,
				EULAExists = instance["EULAExists"]?.Value as bool?,
				EULASignoffDate = instance["EULASignoffDate"]?.Value as DateTime?,
				EULASignoffUser = instance["EULASignoffUser"]?.Value as string,
				ExecutionContext = instance["ExecutionContext"]?.Value as uint?,
				Featured = instance["Featured"]?.Value as uint?,
				HasContent = instance["HasContent"]?.Value as bool?,
				IsBundle = instance["IsBundle"]?.Value as bool?,
				IsDeployable = instance["IsDeployable"]?.Value as bool?,
				IsDeployed = instance["IsDeployed"]?.Value as bool?,
				IsDigest = instance["IsDigest"]?.Value as bool?,
				IsEnabled = instance["IsEnabled"]?.Value as bool?,
				IsExpired = instance["IsExpired"]?.Value as bool?,
				IsHidden = instance["IsHidden"]?.Value as bool?,
				IsLatest = instance["IsLatest"]?.Value as bool?,
				IsQuarantined = instance["IsQuarantined"]?.Value as bool?,
				IsSuperseded = instance["IsSuperseded"]?.Value as bool?,
				IsSuperseding = instance["IsSuperseding"]?.Value as bool?,
				IsUserDefined = instance["IsUserDefined"]?.Value as bool?,
				IsVersionCompatible = instance["IsVersionCompatible"]?.Value as bool?,
				LastModifiedBy = instance["LastModifiedBy"]?.Value as string,
				LocalizedCategoryInstanceNames = (instance["LocalizedCategoryInstanceNames"]?.Value as string[])?.ToList(),
				LocalizedDescription = instance["LocalizedDescription"]?.Value as string,
				LocalizedDisplayName = instance["LocalizedDisplayName"]?.Value as string,
				LocalizedInformativeURL = instance["LocalizedInformativeURL"]?.Value as string,
				LocalizedPropertyLocaleID = instance["LocalizedPropertyLocaleID"]?.Value as uint?,
				LogonRequirement = instance["LogonRequirement"]?.Value as uint?,
				Manufacturer = instance["Manufacturer"]?.Value as string,
				ModelID = instance["ModelID"]?.Value as uint?,
				ModelName = instance["ModelName"]?.Value as string,
				NumberOfDependentDTs = instance["NumberOfDependentDTs"]?.Value as uint?,
				NumberOfDependentTS = instance["NumberOfDependentTS"]?.Value as uint?,
				NumberOfDeployments = instance["NumberOfDeployments"]?.Value as uint?,
				NumberOfDeploymentTypes = instance["NumberOfDeploymentTypes"]?.Value as uint?,
				NumberOfDevicesWithApp = instance["NumberOfDevicesWithApp"]?.Value as uint?,
				NumberOfDevicesWithFailure = instance["NumberOfDevicesWithFailure"]?.Value as uint?,
				NumberOfUsersWithApp = instance["NumberOfUsersWithApp"]?.Value as uint?,
				NumberOfUsersWithFailure = instance["NumberOfUsersWithFailure"]?.Value as uint?,
				NumberOfUsersWithRequest = instance["NumberOfUsersWithRequest"]?.Value as uint?,
				NumberOfVirtualEnvironments = instance["NumberOfVirtualEnvironments"]?.Value as uint?,
				PackageID = instance["PackageID"]?.Value as string,
				PermittedUses = instance["PermittedUses"]?.Value as uint?,
				PlatformCategoryInstance_UniqueIDs = (instance["PlatformCategoryInstance_UniqueIDs"]?.Value as string[])?.ToList(),
				PlatformType = instance["PlatformType"]?.Value as uint?,
				SDMPackageVersion = instance["SDMPackageVersion"]?.Value as uint?,
				SDMPackageXML = instance["SDMPackageXML"]?.Value as string,
				SecuredScopeNames = (instance["SecuredScopeNames"]?.Value as string[])?.ToList(),
				SedoObjectVersion = instance["SedoObjectVersion"]?.Value as string,
				SoftwareVersion = instance["SoftwareVersion"]?.Value as string,
				SourceCIVersion = instance["SourceCIVersion"]?.Value as uint?,
				SourceModelName = instance["SourceModelName"]?.Value as string,
				SourceSite = instance["SourceSite"]?.Value as string,
				SummarizationTime = instance["SummarizationTime"]?.Value as DateTime?
			};
		}

		/// <summary>
		/// Builds SMS_SoftwareUpdate. CIType_ID, EULAAccepted and ExecutionContext are mapped into
		/// enums, and Size is widened to long. Everything else uses the usual `as` cast.
		/// </summary>
		public static SMS_SoftwareUpdate To_SMS_SoftwareUpdate(this IObvilixCimInstance instance)
		{
			// Each enum is filled in two steps: `as uint?` first, then a cast to the nullable
			// enum. A null or non-uint value gives null, and no exception is thrown. A uint with
			// no matching named member is still stored, as an unnamed enum value; for example, 99
			// becomes (CIType)99. Size goes from uint? to long?, so 4294967295 stays 4294967295
			// and null stays null. A Size boxed as a long or ulong fails the uint? cast and
			// becomes null.
			return new SMS_SoftwareUpdate
			{
				ApplicabilityCondition = instance["ApplicabilityCondition"]?.Value as string,
				ArticleID = instance["ArticleID"]?.Value as string,
				BulletinID = instance["BulletinID"]?.Value as string,
				CategoryInstance_UniqueIDs = (instance["CategoryInstance_UniqueIDs"]?.Value as string[])?.ToList(),
				CI_ID = instance["CI_ID"]?.Value as uint?,
				CI_UniqueID = instance["CI_UniqueID"]?.Value as string,
				CIType_ID = (CIType?)(instance["CIType_ID"]?.Value as uint?),
				CIVersion = instance["CIVersion"]?.Value as uint?,
				CreatedBy = instance["CreatedBy"]?.Value as string,
				CustomSeverity = instance["CustomSeverity"]?.Value as uint?,
				CustomSeverityName = instance["CustomSeverityName"]?.Value as string,
				DateCreated = instance["DateCreated"]?.Value as DateTime?,
				DateLastModified = instance["DateLastModified"]?.Value as DateTime?,
				DatePosted = instance["DatePosted"]?.Value as DateTime?,
				DateRevised = instance["DateRevised"]?.Value as DateTime?,
				EffectiveDate = instance["EffectiveDate"]?.Value as DateTime?,
				EULAAccepted = (EulaStatus?)(instance["EULAAccepted"]?.Value as uint?),
				EULAExists = instance["EULAExists"]?.Value as bool?,
				EULASignoffDate = instance["EULASignoffDate"]?.Value as DateTime?,
				EULASignoffUser = instance["EULASignoffUser"]?.Value as string,
				ExecutionContext = (SMS_ConfigurationItemLatestBaseClass.CiExecutionContext?)(instance["ExecutionContext"]?.Value as uint?),
				IsBundle = instance["IsBundle"]?.Value as bool?,
				IsContentProvisioned = instance["IsContentProvisioned"]?.Value as bool?,
				IsDeployable = instance["IsDeployable"]?.Value as bool?,
				IsDeployed = instance["IsDeployed"]?.Value as bool?,
				IsDigest = instance["IsDigest"]?.Value as bool?,
				IsEnabled = instance["IsEnabled"]?.Value as bool?,
				IsExpired = instance["IsExpired"]?.Value as bool?,
				IsHidden = instance["IsHidden"]?.Value as bool?,
				IsLatest = instance["IsLatest"]?.Value as bool?,
				IsMetadataOnlyUpdate = instance["IsMetadataOnlyUpdate"]?.Value as bool?,
				IsOfflineServiceable = instance["IsOfflineServiceable"]?.Value as bool?,
				IsQuarantined = instance["IsQuarantined"]?.Value as bool?,
				IsSuperseded = instance["IsSuperseded"]?.Value as bool?,
				IsUserDefined = instance["IsUserDefined"]?.Value as bool?,
				IsVersionCompatible = instance["IsVersionCompatible"]?.Value as bool?,
				LastModifiedBy = instance["LastModifiedBy"]?.Value as string,
				LastStatusTime = instance["LastStatusTime"]?.Value as DateTime?,
				LocalizedCategoryInstanceNames = (instance["LocalizedCategoryInstanceNames"]?.Value as string[])?.ToList(),
				LocalizedDescription = instance["LocalizedDescription"]?.Value as string,
				LocalizedDisplayName = instance["LocalizedDisplayName"]?.Value as string,
				LocalizedInformativeURL = instance["LocalizedInformativeURL"]?.Value as string,
				LocalizedPropertyLocaleID = instance["LocalizedPropertyLocaleID"]?.Value as uint?,
				MaxExecutionTime = instance["MaxExecutionTime"]?.Value as uint?,
				ModelID = instance["ModelID"]?.Value as uint?,
				ModelName = instance["ModelName"]?.Value as string,
				NumMissing = instance["NumMissing"]?.Value as uint?,
				NumNotApplicable = instance["NumNotApplicable"]?.Value as uint?,
				NumPresent = instance["NumPresent"]?.Value as uint?,
				NumTotal = instance["NumTotal"]?.Value as uint?,
				NumUnknown = instance["NumUnknown"]?.Value as uint?,
				PercentCompliant = instance["PercentCompliant"]?.Value as uint?,
				PermittedUses = instance["PermittedUses"]?.Value as uint?,
				PlatformCategoryInstance_UniqueIDs = (instance["PlatformCategoryInstance_UniqueIDs"]?.Value as string[])?.ToList(),
				PlatformType = instance["PlatformType"]?.Value as uint?,
				RequiresExclusiveHandling = instance["RequiresExclusiveHandling"]?.Value as bool?,
				RevisionNumber = instance["RevisionNumber"]?.Value as uint?,
				SDMPackageVersion = instance["SDMPackageVersion"]?.Value as uint?,
				SDMPackageXML = instance["SDMPackageXML"]?.Value as string,
				SecuredScopeNames = (instance["SecuredScopeNames"]?.Value as string[])?.ToList(),
				SedoObjectVersion = instance["SedoObjectVersion"]?.Value as string,
				Severity = instance["Severity"]?.Value as uint?,
				SeverityName = instance["SeverityName"]?.Value as string,
				Size = (long?)(instance["Size"]?.Value as uint?),
				SourceSite = instance["SourceSite"]?.Value as string,
				UpdateLocales = (instance["UpdateLocales"]?.Value as string[])?.ToList()
			};
		}

		/// <summary>
		/// Builds SMS_Alert from its state, date, text and count properties. RuleState is the only
		/// value in this class read as a signed int?. A RuleState boxed as a uint therefore becomes
		/// null here, just as a value boxed as an int becomes null for the uint? fields.
		/// </summary>
		public static SMS_Alert To_SMS_Alert(this IObvilixCimInstance instance)
		{
			// ParameterValues is copied as one string and not split or parsed. SkipUntil and the
			// other dates need an already boxed DateTime, or they are null.
			return new SMS_Alert
			{
				AlertState = instance["AlertState"]?.Value as uint?,
				ClosedBy = instance["ClosedBy"]?.Value as string,
				Comments = instance["Comments"]?.Value as string,
				DateAlertStateModified = instance["DateAlertStateModified"]?.Value as DateTime?,
				DateCreated = instance["DateCreated"]?.Value as DateTime?,
				DateFirstActivated = instance["DateFirstActivated"]?.Value as DateTime?,
				DateLastModified = instance["DateLastModified"]?.Value as DateTime?,
				Deletable = instance["Deletable"]?.Value as bool?,
				Enabled = instance["Enabled"]?.Value as bool?,
				FeatureArea = instance["FeatureArea"]?.Value as uint?,
				FeatureGroup = instance["FeatureGroup"]?.Value as uint?,
				ID = instance["ID"]?.Value as uint?,
				InstanceNameParam1 = instance["InstanceNameParam1"]?.Value as string,
				InstanceNameParam2 = instance["InstanceNameParam2"]?.Value as string,
				InstanceNameParam3 = instance["InstanceNameParam3"]?.Value as string,
				IsIgnored = instance["IsIgnored"]?.Value as bool?,
				LastModifiedBy = instance["LastModifiedBy"]?.Value as string,
				MonitoredByScom = instance["MonitoredByScom"]?.Value as bool?,
				Name = instance["Name"]?.Value as string,
				NumberOfSubscription = instance["NumberOfSubscription"]?.Value as uint?,
				ObjectTypeID = instance["ObjectTypeID"]?.Value as uint?,
				OccurrenceCount = instance["OccurrenceCount"]?.Value as uint?,
				ParameterValues = instance["ParameterValues"]?.Value as string,
				RootCauseMessage = instance["RootCauseMessage"]?.Value as string,
				RuleState = instance["RuleState"]?.Value as int?,
				Severity = instance["Severity"]?.Value as uint?,
				SkipUntil = instance["SkipUntil"]?.Value as DateTime?,
				SourceSiteCode = instance["SourceSiteCode"]?.Value as string,
				TypeID = instance["TypeID"]?.Value as uint?,
				TypeInstanceID = instance["TypeInstanceID"]?.Value as string
			};
		}
	}
}
