using System;
using System.Collections.Generic;
using System.Text;
using System.Threading.Tasks;

namespace Obvilix.Core.Plugins.Base.Abstractions.GlobalResources;

public partial class GlobalResources
{
    /// <summary>
    ///   Looks up a localized string similar to Name.
    /// </summary>
    public static string TaskName
    {
        get
        {
            return ResourceManager.GetString("TaskName", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Task Scheduler.
    /// </summary>
    public static string TaskScheduler
    {
        get
        {
            return ResourceManager.GetString("TaskScheduler", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Task Sequence.
    /// </summary>
    public static string TaskSequence
    {
        get
        {
            return ResourceManager.GetString("TaskSequence", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Flags.
    /// </summary>
    public static string TaskSequenceFlags
    {
        get
        {
            return ResourceManager.GetString("TaskSequenceFlags", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to ID.
    /// </summary>
    public static string TaskSequenceID
    {
        get
        {
            return ResourceManager.GetString("TaskSequenceID", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Information.
    /// </summary>
    public static string TaskSequenceInformation
    {
        get
        {
            return ResourceManager.GetString("TaskSequenceInformation", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Name.
    /// </summary>
    public static string TaskSequenceName
    {
        get
        {
            return ResourceManager.GetString("TaskSequenceName", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Technology.
    /// </summary>
    public static string Technology
    {
        get
        {
            return ResourceManager.GetString("Technology", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Temporary Path.
    /// </summary>
    public static string TemporaryPath
    {
        get
        {
            return ResourceManager.GetString("TemporaryPath", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Text.
    /// </summary>
    public static string Text
    {
        get
        {
            return ResourceManager.GetString("Text", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Text to Add.
    /// </summary>
    public static string TextToAdd
    {
        get
        {
            return ResourceManager.GetString("TextToAdd", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Text to Remove.
    /// </summary>
    public static string TextToRemove
    {
        get
        {
            return ResourceManager.GetString("TextToRemove", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Thermal State.
    /// </summary>
    public static string ThermalState
    {
        get
        {
            return ResourceManager.GetString("ThermalState", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Third.
    /// </summary>
    public static string Third
    {
        get
        {
            return ResourceManager.GetString("Third", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Third Week.
    /// </summary>
    public static string ThirdWeek
    {
        get
        {
            return ResourceManager.GetString("ThirdWeek", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Threat Category ID.
    /// </summary>
    public static string ThreatCategoryID
    {
        get
        {
            return ResourceManager.GetString("ThreatCategoryID", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Threat ID.
    /// </summary>
    public static string ThreatID
    {
        get
        {
            return ResourceManager.GetString("ThreatID", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Threat Name.
    /// </summary>
    public static string ThreatName
    {
        get
        {
            return ResourceManager.GetString("ThreatName", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Thumbprint.
    /// </summary>
    public static string Thumbprint
    {
        get
        {
            return ResourceManager.GetString("Thumbprint", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Thu.
    /// </summary>
    public static string Thursday
    {
        get
        {
            return ResourceManager.GetString("Thursday", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Time.
    /// </summary>
    public static string Time
    {
        get
        {
            return ResourceManager.GetString("Time", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Time Last Updated.
    /// </summary>
    public static string TimeLastUpdated
    {
        get
        {
            return ResourceManager.GetString("TimeLastUpdated", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Timeout.
    /// </summary>
    public static string Timeout
    {
        get
        {
            return ResourceManager.GetString("Timeout", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Time Span.
    /// </summary>
    public static string TimeSpan
    {
        get
        {
            return ResourceManager.GetString("TimeSpan", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Time Stamp.
    /// </summary>
    public static string TimeStamp
    {
        get
        {
            return ResourceManager.GetString("TimeStamp", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Time Zone Information.
    /// </summary>
    public static string TimeZoneInfo
    {
        get
        {
            return ResourceManager.GetString("TimeZoneInfo", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Title.
    /// </summary>
    public static string Title
    {
        get
        {
            return ResourceManager.GetString("Title", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to To Email Address.
    /// </summary>
    public static string ToEmailAddress
    {
        get
        {
            return ResourceManager.GetString("ToEmailAddress", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Top Console User.
    /// </summary>
    public static string TopConsoleUser
    {
        get
        {
            return ResourceManager.GetString("TopConsoleUser", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Total Clients.
    /// </summary>
    public static string TotalClients
    {
        get
        {
            return ResourceManager.GetString("TotalClients", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Total Console Time.
    /// </summary>
    public static string TotalConsoleTime
    {
        get
        {
            return ResourceManager.GetString("TotalConsoleTime", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Total Console Users.
    /// </summary>
    public static string TotalConsoleUsers
    {
        get
        {
            return ResourceManager.GetString("TotalConsoleUsers", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Total Object Number.
    /// </summary>
    public static string TotalObjectNumber
    {
        get
        {
            return ResourceManager.GetString("TotalObjectNumber", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Total Physical Memory.
    /// </summary>
    public static string TotalPhysicalMemory
    {
        get
        {
            return ResourceManager.GetString("TotalPhysicalMemory", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Total Security Log Time.
    /// </summary>
    public static string TotalSecurityLogTime
    {
        get
        {
            return ResourceManager.GetString("TotalSecurityLogTime", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Total Swap Space Size.
    /// </summary>
    public static string TotalSwapSpaceSize
    {
        get
        {
            return ResourceManager.GetString("TotalSwapSpaceSize", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Total Time Logged On.
    /// </summary>
    public static string TotalTimeLoggedOn
    {
        get
        {
            return ResourceManager.GetString("TotalTimeLoggedOn", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Total Virtual Memory Size.
    /// </summary>
    public static string TotalVirtualMemorySize
    {
        get
        {
            return ResourceManager.GetString("TotalVirtualMemorySize", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Total Visible Memory Size.
    /// </summary>
    public static string TotalVisibleMemorySize
    {
        get
        {
            return ResourceManager.GetString("TotalVisibleMemorySize", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to TPM.
    /// </summary>
    public static string TPM
    {
        get
        {
            return ResourceManager.GetString("TPM", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to TPM and PIN.
    /// </summary>
    public static string TPMAndPIN
    {
        get
        {
            return ResourceManager.GetString("TPMAndPIN", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to TPM and PIN and Startup Key.
    /// </summary>
    public static string TPMAndPINAndStartupKey
    {
        get
        {
            return ResourceManager.GetString("TPMAndPINAndStartupKey", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to TPM and Startup Key.
    /// </summary>
    public static string TPMAndStartupKey
    {
        get
        {
            return ResourceManager.GetString("TPMAndStartupKey", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to TPM Certificate.
    /// </summary>
    public static string TPMCertificate
    {
        get
        {
            return ResourceManager.GetString("TPMCertificate", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to TPM Password Hash.
    /// </summary>
    public static string TpmPasswordHash
    {
        get
        {
            return ResourceManager.GetString("TpmPasswordHash", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Transfer Rate.
    /// </summary>
    public static string TransferRate
    {
        get
        {
            return ResourceManager.GetString("TransferRate", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Transform Analysis Date.
    /// </summary>
    public static string TransformAnalysisDate
    {
        get
        {
            return ResourceManager.GetString("TransformAnalysisDate", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Transform Readiness.
    /// </summary>
    public static string TransformReadiness
    {
        get
        {
            return ResourceManager.GetString("TransformReadiness", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Trend ID.
    /// </summary>
    public static string TrendID
    {
        get
        {
            return ResourceManager.GetString("TrendID", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Type.
    /// </summary>
    public static string TrendType
    {
        get
        {
            return ResourceManager.GetString("TrendType", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Triger on User Interface.
    /// </summary>
    public static string TrigerOnUserInterface
    {
        get
        {
            return ResourceManager.GetString("TrigerOnUserInterface", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Trigger on User Interface.
    /// </summary>
    public static string TriggerOnUserInterface
    {
        get
        {
            return ResourceManager.GetString("TriggerOnUserInterface", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Try Again.
    /// </summary>
    public static string TRYAGAIN
    {
        get
        {
            return ResourceManager.GetString("TRYAGAIN", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Ts Enabled.
    /// </summary>
    public static string TsEnabled
    {
        get
        {
            return ResourceManager.GetString("TsEnabled", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Time To Live.
    /// </summary>
    public static string TTL
    {
        get
        {
            return ResourceManager.GetString("TTL", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Tue.
    /// </summary>
    public static string Tuesday
    {
        get
        {
            return ResourceManager.GetString("Tuesday", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Two Grid Results.
    /// </summary>
    public static string TwoGridResults
    {
        get
        {
            return ResourceManager.GetString("TwoGridResults", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Type.
    /// </summary>
    public static string Type
    {
        get
        {
            return ResourceManager.GetString("Type", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Type Descriptions.
    /// </summary>
    public static string TypeDescriptions
    {
        get
        {
            return ResourceManager.GetString("TypeDescriptions", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Type ID.
    /// </summary>
    public static string TypeID
    {
        get
        {
            return ResourceManager.GetString("TypeID", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Type Instance ID.
    /// </summary>
    public static string TypeInstanceID
    {
        get
        {
            return ResourceManager.GetString("TypeInstanceID", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Type Name of Value.
    /// </summary>
    public static string TypeNameOfValue
    {
        get
        {
            return ResourceManager.GetString("TypeNameOfValue", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Uda Setting.
    /// </summary>
    public static string UdaSetting
    {
        get
        {
            return ResourceManager.GetString("UdaSetting", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Uefi.
    /// </summary>
    public static string Uefi
    {
        get
        {
            return ResourceManager.GetString("Uefi", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Unicast.
    /// </summary>
    public static string Unicast
    {
        get
        {
            return ResourceManager.GetString("Unicast", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Unified Write Filter.
    /// </summary>
    public static string UnifiedWriteFilter
    {
        get
        {
            return ResourceManager.GetString("UnifiedWriteFilter", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Uninstall Application.
    /// </summary>
    public static string UninstallApplication
    {
        get
        {
            return ResourceManager.GetString("UninstallApplication", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Uninstall ConfigMgr Client.
    /// </summary>
    public static string UninstallConfigMgrClient
    {
        get
        {
            return ResourceManager.GetString("UninstallConfigMgrClient", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Uninstall Lab Management.
    /// </summary>
    public static string UninstallLabManagement
    {
        get
        {
            return ResourceManager.GetString("UninstallLabManagement", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Uninstall Software.
    /// </summary>
    public static string UninstallSoftware
    {
        get
        {
            return ResourceManager.GetString("UninstallSoftware", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Uninstall String.
    /// </summary>
    public static string UninstallString
    {
        get
        {
            return ResourceManager.GetString("UninstallString", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Unique ID.
    /// </summary>
    public static string UniqueID
    {
        get
        {
            return ResourceManager.GetString("UniqueID", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Unique User Name.
    /// </summary>
    public static string UniqueUserName
    {
        get
        {
            return ResourceManager.GetString("UniqueUserName", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Unknown.
    /// </summary>
    public static string Unknown
    {
        get
        {
            return ResourceManager.GetString("Unknown", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Unknown.
    /// </summary>
    public static string Unknown_ProtectionStates
    {
        get
        {
            return ResourceManager.GetString("Unknown_ProtectionStates", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Unkown Action.
    /// </summary>
    public static string UnknownAction
    {
        get
        {
            return ResourceManager.GetString("UnknownAction", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Unknown Clients.
    /// </summary>
    public static string UnknownClients
    {
        get
        {
            return ResourceManager.GetString("UnknownClients", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Unknown Or Other.
    /// </summary>
    public static string UnknownOrOther
    {
        get
        {
            return ResourceManager.GetString("UnknownOrOther", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Unlock.
    /// </summary>
    public static string Unlock
    {
        get
        {
            return ResourceManager.GetString("Unlock", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Unlock Account.
    /// </summary>
    public static string UnlockAccount
    {
        get
        {
            return ResourceManager.GetString("UnlockAccount", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Unlocked.
    /// </summary>
    public static string Unlocked
    {
        get
        {
            return ResourceManager.GetString("Unlocked", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Unmute audio volume.
    /// </summary>
    public static string UnmuteAudioVolume
    {
        get
        {
            return ResourceManager.GetString("UnmuteAudioVolume", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Unprotected.
    /// </summary>
    public static string Unprotected
    {
        get
        {
            return ResourceManager.GetString("Unprotected", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Unprotect Volume.
    /// </summary>
    public static string UnprotectVolume
    {
        get
        {
            return ResourceManager.GetString("UnprotectVolume", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Update Computer Policy.
    /// </summary>
    public static string UpdateComputerPolicy
    {
        get
        {
            return ResourceManager.GetString("UpdateComputerPolicy", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Update Content.
    /// </summary>
    public static string UpdateContent
    {
        get
        {
            return ResourceManager.GetString("UpdateContent", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Update ID.
    /// </summary>
    public static string UpdateID
    {
        get
        {
            return ResourceManager.GetString("UpdateID", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Update Locales.
    /// </summary>
    public static string UpdateLocales
    {
        get
        {
            return ResourceManager.GetString("UpdateLocales", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Update Rule XML.
    /// </summary>
    public static string UpdateRuleXML
    {
        get
        {
            return ResourceManager.GetString("UpdateRuleXML", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Updates.
    /// </summary>
    public static string Updates
    {
        get
        {
            return ResourceManager.GetString("Updates", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Update Siem Definitions.
    /// </summary>
    public static string UpdateSCEPDefinitions
    {
        get
        {
            return ResourceManager.GetString("UpdateSCEPDefinitions", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Update User Policy.
    /// </summary>
    public static string UpdateUserPolicy
    {
        get
        {
            return ResourceManager.GetString("UpdateUserPolicy", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Update Windows.
    /// </summary>
    public static string UpdateWindows
    {
        get
        {
            return ResourceManager.GetString("UpdateWindows", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to URL.
    /// </summary>
    public static string URL
    {
        get
        {
            return ResourceManager.GetString("URL", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to URLs.
    /// </summary>
    public static string URLs
    {
        get
        {
            return ResourceManager.GetString("URLs", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Use Cluster.
    /// </summary>
    public static string UseCluster
    {
        get
        {
            return ResourceManager.GetString("UseCluster", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Used Cache Space.
    /// </summary>
    public static string UsedCacheSpace
    {
        get
        {
            return ResourceManager.GetString("UsedCacheSpace", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Use Disk Overlay.
    /// </summary>
    public static string UseDiskOverlay
    {
        get
        {
            return ResourceManager.GetString("UseDiskOverlay", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Used Space Only.
    /// </summary>
    public static string UsedSpaceOnly
    {
        get
        {
            return ResourceManager.GetString("UsedSpaceOnly", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Use FQDN.
    /// </summary>
    public static string UseFQDN
    {
        get
        {
            return ResourceManager.GetString("UseFQDN", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Use IP Instead of Computer Name.
    /// </summary>
    public static string UseIpInsteadOfComputerName
    {
        get
        {
            return ResourceManager.GetString("UseIpInsteadOfComputerName", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to User.
    /// </summary>
    public static string User
    {
        get
        {
            return ResourceManager.GetString("User", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to User Account Control.
    /// </summary>
    public static string UserAccountControl
    {
        get
        {
            return ResourceManager.GetString("UserAccountControl", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to User Action.
    /// </summary>
    public static string UserAction
    {
        get
        {
            return ResourceManager.GetString("UserAction", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Use Ram Overlay.
    /// </summary>
    public static string UseRamOverlay
    {
        get
        {
            return ResourceManager.GetString("UseRamOverlay", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to User Cancelled.
    /// </summary>
    public static string UserCancelled
    {
        get
        {
            return ResourceManager.GetString("UserCancelled", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to User Cannot Change Password.
    /// </summary>
    public static string UserCannotChangePassword
    {
        get
        {
            return ResourceManager.GetString("UserCannotChangePassword", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to User Container Name.
    /// </summary>
    public static string UserContainerName
    {
        get
        {
            return ResourceManager.GetString("UserContainerName", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to User Domain.
    /// </summary>
    public static string UserDomain
    {
        get
        {
            return ResourceManager.GetString("UserDomain", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to User Domain Name.
    /// </summary>
    public static string UserDomainName
    {
        get
        {
            return ResourceManager.GetString("UserDomainName", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to User Escapted.
    /// </summary>
    public static string UserEscapted
    {
        get
        {
            return ResourceManager.GetString("UserEscapted", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to User Group Name.
    /// </summary>
    public static string UserGroupName
    {
        get
        {
            return ResourceManager.GetString("UserGroupName", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to User ID.
    /// </summary>
    public static string UserID
    {
        get
        {
            return ResourceManager.GetString("UserID", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to User Info.
    /// </summary>
    public static string UserInfo
    {
        get
        {
            return ResourceManager.GetString("UserInfo", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to User Message.
    /// </summary>
    public static string UserMessage
    {
        get
        {
            return ResourceManager.GetString("UserMessage", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to User Name.
    /// </summary>
    public static string UserName
    {
        get
        {
            return ResourceManager.GetString("UserName", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to User OU Name.
    /// </summary>
    public static string UserOUName
    {
        get
        {
            return ResourceManager.GetString("UserOUName", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to User Principal Name.
    /// </summary>
    public static string UserPrincipalName
    {
        get
        {
            return ResourceManager.GetString("UserPrincipalName", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Users.
    /// </summary>
    public static string Users
    {
        get
        {
            return ResourceManager.GetString("Users", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to User SID.
    /// </summary>
    public static string UserSid
    {
        get
        {
            return ResourceManager.GetString("UserSid", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to User UI Experience.
    /// </summary>
    public static string UserUIExperience
    {
        get
        {
            return ResourceManager.GetString("UserUIExperience", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to User with Resource Id.
    /// </summary>
    public static string UserWithResourceId
    {
        get
        {
            return ResourceManager.GetString("UserWithResourceId", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to UUID.
    /// </summary>
    public static string UUID
    {
        get
        {
            return ResourceManager.GetString("UUID", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Validate Content on Distribution Point.
    /// </summary>
    public static string ValidateContentonDistributionPoint
    {
        get
        {
            return ResourceManager.GetString("ValidateContentonDistributionPoint", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Validate Content on Distribution Point Group.
    /// </summary>
    public static string ValidateContentonDistributionPointGroup
    {
        get
        {
            return ResourceManager.GetString("ValidateContentonDistributionPointGroup", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Valid From.
    /// </summary>
    public static string ValidFrom
    {
        get
        {
            return ResourceManager.GetString("ValidFrom", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Valid Until.
    /// </summary>
    public static string ValidUntil
    {
        get
        {
            return ResourceManager.GetString("ValidUntil", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Value.
    /// </summary>
    public static string Value
    {
        get
        {
            return ResourceManager.GetString("Value", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Value name.
    /// </summary>
    public static string ValueName
    {
        get
        {
            return ResourceManager.GetString("ValueName", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Value Provoder.
    /// </summary>
    public static string ValueProvider
    {
        get
        {
            return ResourceManager.GetString("ValueProvider", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Value Type.
    /// </summary>
    public static string ValueType
    {
        get
        {
            return ResourceManager.GetString("ValueType", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Variable Name.
    /// </summary>
    public static string VariableName
    {
        get
        {
            return ResourceManager.GetString("VariableName", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Variables.
    /// </summary>
    public static string Variables
    {
        get
        {
            return ResourceManager.GetString("Variables", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Verify Computer Name via WMI.
    /// </summary>
    public static string VerifyComputerNameViaWmi
    {
        get
        {
            return ResourceManager.GetString("VerifyComputerNameViaWmi", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Version.
    /// </summary>
    public static string Version
    {
        get
        {
            return ResourceManager.GetString("Version", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to View Items.
    /// </summary>
    public static string ViewItems
    {
        get
        {
            return ResourceManager.GetString("ViewItems", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to View Release Notes.
    /// </summary>
    public static string ViewReleaseNotes
    {
        get
        {
            return ResourceManager.GetString("ViewReleaseNotes", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Virtual Application.
    /// </summary>
    public static string VirtualApplication
    {
        get
        {
            return ResourceManager.GetString("VirtualApplication", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Virtual Machine Host Name.
    /// </summary>
    public static string VirtualMachineHostName
    {
        get
        {
            return ResourceManager.GetString("VirtualMachineHostName", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Visible Alarm.
    /// </summary>
    public static string VisibleAlarm
    {
        get
        {
            return ResourceManager.GetString("VisibleAlarm", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Voice Telephone Number.
    /// </summary>
    public static string VoiceTelephoneNumber
    {
        get
        {
            return ResourceManager.GetString("VoiceTelephoneNumber", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Volume.
    /// </summary>
    public static string Volume
    {
        get
        {
            return ResourceManager.GetString("Volume", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Volume GUID.
    /// </summary>
    public static string VolumeGuid
    {
        get
        {
            return ResourceManager.GetString("VolumeGuid", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Volume Identification.
    /// </summary>
    public static string VolumeIdentification
    {
        get
        {
            return ResourceManager.GetString("VolumeIdentification", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Volume is protected.
    /// </summary>
    public static string VolumeIsProtected
    {
        get
        {
            return ResourceManager.GetString("VolumeIsProtected", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Volume Last Update Time.
    /// </summary>
    public static string VolumeLastUpdateTime
    {
        get
        {
            return ResourceManager.GetString("VolumeLastUpdateTime", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Wait for Exit.
    /// </summary>
    public static string WaitForExit
    {
        get
        {
            return ResourceManager.GetString("WaitForExit", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Wait For Response.
    /// </summary>
    public static string WaitForResponse
    {
        get
        {
            return ResourceManager.GetString("WaitForResponse", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Wait For Response Time.
    /// </summary>
    public static string WaitForResponseTime
    {
        get
        {
            return ResourceManager.GetString("WaitForResponseTime", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Wait Hint.
    /// </summary>
    public static string WaitHint
    {
        get
        {
            return ResourceManager.GetString("WaitHint", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Wake on LAN.
    /// </summary>
    public static string WakeonLAN
    {
        get
        {
            return ResourceManager.GetString("WakeonLAN", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Wake on LAN Fast Channel.
    /// </summary>
    public static string WakeonLANFastChannel
    {
        get
        {
            return ResourceManager.GetString("WakeonLANFastChannel", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Wake on LAN Port.
    /// </summary>
    public static string WakeOnLanPort
    {
        get
        {
            return ResourceManager.GetString("WakeOnLanPort", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Wake Time.
    /// </summary>
    public static string WakeTime
    {
        get
        {
            return ResourceManager.GetString("WakeTime", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Wake Up Type.
    /// </summary>
    public static string WakeUpType
    {
        get
        {
            return ResourceManager.GetString("WakeUpType", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to WARNING.
    /// </summary>
    public static string WARNING
    {
        get
        {
            return ResourceManager.GetString("WARNING", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Warnings.
    /// </summary>
    public static string Warnings
    {
        get
        {
            return ResourceManager.GetString("Warnings", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Wed.
    /// </summary>
    public static string Wednesday
    {
        get
        {
            return ResourceManager.GetString("Wednesday", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Weekly.
    /// </summary>
    public static string Weekly
    {
        get
        {
            return ResourceManager.GetString("Weekly", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Weeks Interval.
    /// </summary>
    public static string WeeksInterval
    {
        get
        {
            return ResourceManager.GetString("WeeksInterval", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Weeks of Month.
    /// </summary>
    public static string WeeksOfMonth
    {
        get
        {
            return ResourceManager.GetString("WeeksOfMonth", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Time Create.
    /// </summary>
    public static string WhenCreated
    {
        get
        {
            return ResourceManager.GetString("WhenCreated", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Width.
    /// </summary>
    public static string Width
    {
        get
        {
            return ResourceManager.GetString("Width", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Windows Directory.
    /// </summary>
    public static string WindowsDirectory
    {
        get
        {
            return ResourceManager.GetString("WindowsDirectory", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Windows Installer Source List Update Cycle.
    /// </summary>
    public static string WindowsInstallerSourceListUpdateCycle
    {
        get
        {
            return ResourceManager.GetString("WindowsInstallerSourceListUpdateCycle", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Windows NT Domain.
    /// </summary>
    public static string WindowsNTDomain
    {
        get
        {
            return ResourceManager.GetString("WindowsNTDomain", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Windows Security.
    /// </summary>
    public static string WindowsSecurity
    {
        get
        {
            return ResourceManager.GetString("WindowsSecurity", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Windows Task Scheduler.
    /// </summary>
    public static string WindowsTaskScheduler
    {
        get
        {
            return ResourceManager.GetString("WindowsTaskScheduler", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Window Style.
    /// </summary>
    public static string WindowStyle
    {
        get
        {
            return ResourceManager.GetString("WindowStyle", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Wipe Status.
    /// </summary>
    public static string WipeStatus
    {
        get
        {
            return ResourceManager.GetString("WipeStatus", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Wmi.
    /// </summary>
    public static string WMI
    {
        get
        {
            return ResourceManager.GetString("WMI", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to WMI Class.
    /// </summary>
    public static string WmiClass
    {
        get
        {
            return ResourceManager.GetString("WmiClass", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to WMI Instance.
    /// </summary>
    public static string WmiInstance
    {
        get
        {
            return ResourceManager.GetString("WmiInstance", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Write Key.
    /// </summary>
    public static string WriteKey
    {
        get
        {
            return ResourceManager.GetString("WriteKey", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Write Text to File.
    /// </summary>
    public static string WriteTextToFile
    {
        get
        {
            return ResourceManager.GetString("WriteTextToFile", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Wtg Unique Key.
    /// </summary>
    public static string WTGUniqueKey
    {
        get
        {
            return ResourceManager.GetString("WTGUniqueKey", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to XTS AES128.
    /// </summary>
    public static string XTSAES128
    {
        get
        {
            return ResourceManager.GetString("XTSAES128", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to XTS AES256.
    /// </summary>
    public static string XTSAES256
    {
        get
        {
            return ResourceManager.GetString("XTSAES256", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Yes.
    /// </summary>
    public static string YES
    {
        get
        {
            return ResourceManager.GetString("YES", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Yes and No.
    /// </summary>
    public static string YESNO
    {
        get
        {
            return ResourceManager.GetString("YESNO", resourceCulture);
        }
    }

    /// <summary>
    ///   Looks up a localized string similar to Yes, No and Cancel.
    /// </summary>
    public static string YESNOCANCEL
    {
        get
        {
            return ResourceManager.GetString("YESNOCANCEL", resourceCulture);
        }
    }
}
