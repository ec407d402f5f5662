/*
 * Reads Configuration Manager objects from an SMS provider and returns them as typed model lists.
 * Each public method gets a session from GetSession for the provider and site code it was given.
 * It then runs a WQL query that selects every property and copies each returned instance into a
 * model, either field by field or through To_AntimalwareSettings. Results are collected into a
 * List before returning, so each query is fully enumerated inside the call and the caller receives
 * a finished collection. Firewall policies are filtered in code after the query, while drivers and
 * antimalware settings are returned unfiltered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Abstractions.CimInterfaces;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer
{
    public partial class ConfigMgrPlugin : IConfigMgrServerPlugin, IObvilixServerPluginInterface
    {
        #region Drivers

        /// <summary>
        /// Returns one SMS_Driver for every instance of the SMS_Driver class on the given provider
        /// and site, in the order the query yields them. An empty result gives an empty list, not
        /// null.
        /// </summary>
        public IEnumerable<SMS_Driver> GetDrivers(string smsProvider, string siteCode)
        {
            // A session is requested on every call, so the provider and site code passed in decide
            // what is queried each time.
            var session = GetSession(smsProvider, siteCode);
            var instances = new List<SMS_Driver>();
            // The query has no WHERE clause, so every driver at the site is read and mapped.
            foreach (var inst in session.QueryInstances("select * from SMS_Driver"))
            {
                // Each property is read with a null-conditional lookup and an "as" cast, so a
                // missing or null value becomes null in the model. The "as" casts are type-strict:
                // a boxed int read as uint? yields null rather than converting. The enum casts
                // (CIType?, EulaStatus?, CiExecutionContext?) are explicit unboxing casts instead.
                // With those, null still gives null, but a value whose boxed type cannot unbox to
                // the enum throws InvalidCastException. String arrays are copied into new Lists
                // with ToList.
                var item = new SMS_Driver
                {
                    ApplicabilityCondition = inst["ApplicabilityCondition"]?.Value as string,
                    CategoryInstance_UniqueIDs = (inst["CategoryInstance_UniqueIDs"]?.Value as string[])?.ToList(),
                    CI_ID = inst["CI_ID"]?.Value as uint?,
                    CI_UniqueID = inst["CI_UniqueID"]?.Value as string,
                    CIType_ID = (CIType?) inst["CIType_ID"]?.Value,
                    CIVersion = inst["CIVersion"]?.Value as uint?,
                    ContentSourcePath = inst["ContentSourcePath"]?.Value as string,
                    CreatedBy = inst["CreatedBy"]?.Value as string,
                    DateCreated = inst["DateCreated"]?.Value as DateTime?,
                    DateLastModified = inst["DateLastModified"]?.Value as DateTime?,
                    DriverBootCritical = inst["DriverBootCritical"]?.Value as bool?,
                    DriverClass = inst["DriverClass"]?.Value as string,
                    DriverDate = inst["DriverDate"]?.Value as DateTime?,
                    DriverINFFile = inst["DriverINFFile"]?.Value as string,
                    DriverProvider = inst["DriverProvider"]?.Value as string,
                    DriverSigned = inst["DriverSigned"]?.Value as bool?,
                    DriverSigner = inst["DriverSigner"]?.Value as string,
                    DriverType = inst["DriverType"]?.Value as string,
                    DriverVersion = inst["DriverVersion"]?.Value as string,
                    EffectiveDate = inst["EffectiveDate"]?.Value as DateTime?,
                    EULAAccepted = (EulaStatus?) inst["EULAAccepted"]?.Value,
                    EULAExists = inst["EULAExists"]?.Value as bool?,
                    EULASignoffDate = inst["EULASignoffDate"]?.Value as DateTime?,
                    EULASignoffUser = inst["EULASignoffUser"]?.Value as string,
                    ExecutionContext = (SMS_ConfigurationItemLatestBaseClass.CiExecutionContext?) inst["ExecutionContext"]?.Value,
                    IsBundle = inst["IsBundle"]?.Value as bool?,
                    IsDigest = inst["IsDigest"]?.Value as bool?,
                    IsEnabled = inst["IsEnabled"]?.Value as bool?,
                    IsExpired = inst["IsExpired"]?.Value as bool?,
                    IsHidden = inst["IsHidden"]?.Value as bool?,
                    IsLatest = inst["IsLatest"]?.Value as bool?,
                    IsQuarantined = inst["IsQuarantined"]?.Value as bool?,
                    IsSuperseded = inst["IsSuperseded"]?.Value as bool?,
                    IsUserDefined = inst["IsUserDefined"]?.Value as bool?,
                    IsVersionCompatible = inst["IsVersionCompatible"]?.Value as bool?,
                    LastModifiedBy = inst["LastModifiedBy"]?.Value as string,
                    LocalizedCategoryInstanceNames = (inst["LocalizedCategoryInstanceNames"]?.Value as string[])?.ToList(),
                    LocalizedDescription = inst["LocalizedDescription"]?.Value as string,
                    LocalizedDisplayName = inst["LocalizedDisplayName"]?.Value as string,
                    LocalizedInformativeURL = inst["LocalizedInformativeURL"]?.Value as string,
                    LocalizedPropertyLocaleID = inst["LocalizedPropertyLocaleID"]?.Value as uint?,
                    ModelID = inst["ModelID"]?.Value as uint?,
                    ModelName = inst["ModelName"]?.Value as string,
                    PermittedUses = inst["PermittedUses"]?.Value as uint?,
                    PlatformCategoryInstance_UniqueIDs = (inst["PlatformCategoryInstance_UniqueIDs"]?.Value as string[])?.ToList(),
                    PlatformType = inst["PlatformType"]?.Value as uint?,
                    SDMPackageVersion = inst["SDMPackageVersion"]?.Value as uint?,
                    SDMPackageXML = inst["SDMPackageXML"]?.Value as string,
                    SecuredScopeNames = (inst["SecuredScopeNames"]?.Value as string[])?.ToList(),
                    SedoObjectVersion = inst["SedoObjectVersion"]?.Value as string,
                    SourceSite = inst["SourceSite"]?.Value as string
                };
                instances.Add(item);
            }

            return instances;
        }

        #endregion

        #region Endpoint Protection

        /// <summary>
        /// Returns every SMS_AntimalwareSettings instance, followed by every
        /// SMS_AntimalwareSettingsDefault instance, both converted by the same
        /// To_AntimalwareSettings mapping. If both queries return nothing, the list is empty.
        /// </summary>
        public IEnumerable<AntimalwareSettings> GetEndpointProtectionAntimalwarePolicies(string smsProvider, string siteCode)
        {
            var session = GetSession(smsProvider, siteCode);
            var policy = new List<AntimalwareSettings>();
            foreach (var instance in session.QueryInstances("select * from SMS_AntimalwareSettings"))
            {
                policy.Add(instance.To_AntimalwareSettings());
            }

            // This second query runs on the same session only after the first loop has finished.
            // As a result, entries from the default class always follow the custom ones in the
            // returned list.
            foreach (var instance in session.QueryInstances("select * from SMS_AntimalwareSettingsDefault"))
            {
                policy.Add(instance.To_AntimalwareSettings());
            }

            return policy;
        }


        /// <summary>
        /// Returns only the SMS_ConfigurationPolicy instances whose localized category names
        /// include the exact string "Firewall Settings". All other configuration policies are read
        /// and discarded.
        /// </summary>
        public IEnumerable<SMS_ConfigurationPolicy> GetEndpointProtectionFirewallPolicies(string smsProvider, string siteCode)
        {
            var session = GetSession(smsProvider, siteCode);
            var policies = new List<SMS_ConfigurationPolicy>();
            // The category check happens in code rather than in the WQL, so every configuration
            // policy at the site is transferred before being tested.
            foreach (var inst in session.QueryInstances("select * from SMS_ConfigurationPolicy"))
            {
                // Contains uses the default string equality, which is ordinal and case-sensitive.
                // For example, categories ["Firewall Settings", "Custom"] match, while ["firewall
                // settings"] or a translated name do not. Comparing with true turns a missing
                // category array (null) into false, so policies without category names are skipped
                // instead of throwing.
                if ((inst["LocalizedCategoryInstanceNames"]?.Value as string[])?.Contains("Firewall Settings") == true)
                {
                    var item = new SMS_ConfigurationPolicy
                    {
                        ActivatedCount = inst["ActivatedCount"]?.Value as uint?,
                        ApplicabilityCondition = inst["ApplicabilityCondition"]?.Value as string,
                        AssignedCount = inst["AssignedCount"]?.Value as uint?,
                        CategoryInstance_UniqueIDs = (inst["CategoryInstance_UniqueIDs"]?.Value as string[])?.ToList(),
                        CI_ID = inst["CI_ID"]?.Value as uint?,
                        CI_UniqueID = inst["CI_UniqueID"]?.Value as string,
                        CIType_ID = (CIType?) inst["CIType_ID"]?.Value,
                        CIVersion = inst["CIVersion"]?.Value as uint?,
                        ComplianceCount = inst["ComplianceCount"]?.Value as uint?,
                        CompliantPercentage = (inst["CompliantPercentage"]?.Value as IConvertible)?.ToDouble(null),
                        CreatedBy = inst["CreatedBy"]?.Value as string,
                        DateCreated = inst["DateCreated"]?.Value as DateTime?,
                        DateLastModified = inst["DateLastModified"]?.Value as DateTime?,
                        EffectiveDate = inst["EffectiveDate"]?.Value as DateTime?,
                        EULAAccepted = (EulaStatus?) inst["EULAAccepted"]?.Value,
                        EULAExists = inst["EULAExists"]?.Value as bool?,
                        EULASignoffDate = inst["EULASignoffDate"]?.Value as DateTime?,
                        EULASignoffUser = inst["EULASignoffUser"]?.Value as string,
                        ExecutionContext = (SMS_ConfigurationItemLatestBaseClass.CiExecutionContext?) inst["ExecutionContext"]?.Value,
                        FailureCount = inst["FailureCount"]?.Value as uint?,
                        IsAssigned = inst["IsAssigned"]?.Value as bool?,
                        IsBroken = inst["IsBroken"]?.Value as bool?,
                        IsBundle = inst["IsBundle"]?.Value as bool?,
                        IsDigest = inst["IsDigest"]?.Value as bool?,
                        IsEnabled = inst["IsEnabled"]?.Value as bool?,
                        IsExpired = inst["IsExpired"]?.Value as bool?,
                        IsHidden = inst["IsHidden"]?.Value as bool?,
                        IsLatest = inst["IsLatest"]?.Value as bool?,
                        IsQuarantined = inst["IsQuarantined"]?.Value as bool?,
                        IsSuperseded = inst["IsSuperseded"]?.Value as bool?,
                        IsUserDefined = inst["IsUserDefined"]?.Value as bool?,
                        IsVersionCompatible = inst["IsVersionCompatible"]?.Value as bool?,
                        LastModifiedBy = inst["LastModifiedBy"]?.Value as string,
                        LocalizedCategoryInstanceNames = (inst["LocalizedCategoryInstanceNames"]?.Value as string[])?.ToList(),
                        LocalizedDescription = inst["LocalizedDescription"]?.Value as string,
                        LocalizedDisplayName = inst["LocalizedDisplayName"]?.Value as string,
                        LocalizedInformativeURL = inst["LocalizedInformativeURL"]?.Value as string,
                        LocalizedPropertyLocaleID = inst["LocalizedPropertyLocaleID"]?.Value as uint?,
                        ModelID = inst["ModelID"]?.Value as uint?,
                        ModelName = inst["ModelName"]?.Value as string,
                        NonComplianceCount = inst["NonComplianceCount"]?.Value as uint?,
                        PermittedUses = inst["PermittedUses"]?.Value as uint?,
                        PlatformCategoryInstance_UniqueIDs = (inst["PlatformCategoryInstance_UniqueIDs"]?.Value as string[])?.ToList(),
                        PlatformType = inst["PlatformType"]?.Value as uint?,
                        Precedence = inst["Precedence"]?.Value as uint?,
                        SDMPackageVersion = inst["SDMPackageVersion"]?.Value as uint?,
                        SDMPackageXML = inst["SDMPackageXML"]?.Value as string,
                        SecuredScopeNames = (inst["SecuredScopeNames"]?.Value as string[])?.ToList(),
                        SedoObjectVersion = inst["SedoObjectVersion"]?.Value as string,
                        Severity = inst["Severity"]?.Value as uint?,
                        SourceSite = inst["SourceSite"]?.Value as string
                    };
                    // Only policies that passed the category check reach this point, and the list
                    // keeps the query's order.
                    policies.Add(item);
                }
            }

            // The result is an empty list, not null, when no policy carries the firewall category.
            return policies;
        }

        #endregion
    }
}
