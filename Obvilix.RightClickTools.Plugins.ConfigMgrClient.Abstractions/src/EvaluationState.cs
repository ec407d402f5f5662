using System.ComponentModel.DataAnnotations;

namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;

/// <summary>
/// Evaluation actions for user assigned Application Deployment Types
/// </summary>
public enum EvaluationState : uint
{
    /// <summary>
    /// No State information is available
    /// </summary>
    [Display(Name = "No state information is available.")]
    Unknown = 0,

    /// <summary>
    /// Application is enforced to desired/resolved state.
    /// </summary>
    [Display(Name = "Application is enforced to desired/resolved state.")]
    Enforced = 1, //The app is now enforced to the state desired.

    /// <summary>
    /// Application is not required on the client
    /// </summary>
    [Display(Name = "Application is not required on the client.")]
    NotRequired = 2, //The app no longer needs to be enforced.

    /// <summary>
    /// Application is available for enforcement (install or uninstall based on resolved state). Content may or may not have been downloaded.
    /// </summary>
    [Display(Name = "Application is available for enforcement (install or uninstall based on resolved state). Content may or may not have been downloaded.")]
    ApplicationForEnforcement = 3,

    /// <summary>
    /// Apllication last failed to enforce (install/uninstall). 
    /// </summary>
    [Display(Name = "Application last failed to enforce (install/uninstall).")]
    EnforcementFailed = 4,

    /// <summary>
    /// Application is currently waiting for content download to complete. 
    /// </summary>
    [Display(Name = "Application is currently waiting for content download to complete.")]
    Evaluating = 5,

    /// <summary>
    /// Application is currently waiting for content download to complete. 
    /// </summary>
    [Display(Name = "Application is currently waiting for content download to complete.")]
    DownloadingContent = 6,

    /// <summary>
    /// Application is currently waiting for its dependencies to download. 
    /// </summary>
    [Display(Name = "Application is currently waiting for its dependencies to download.")]
    WaitingForDependenciesDownload = 7,

    /// <summary>
    /// Application is currently waiting for a service window. 
    /// </summary>
    [Display(Name = "Application is currently waiting for a service window.")]
    WaitingForServiceWindow = 8,

    /// <summary>
    /// Application is currently waiting for a previously pending reboot. 
    /// </summary>
    [Display(Name = "Application is currently waiting for a previously pending reboot.")]
    WaitingForReboot = 9,

    /// <summary>
    /// Application is currently waiting for serialized enforcement. 
    /// </summary>
    [Display(Name = "Application is currently waiting for serialized enforcement.")]
    WaitingToEnforce = 10,

    /// <summary>
    /// Application is currently enforcing dependencies. 
    /// </summary>
    [Display(Name = "Application is currently enforcing dependencies.")]
    EnforcingDependencies = 11,

    /// <summary>
    /// Application is currently enforcing 
    /// </summary>
    [Display(Name = "Application is currently enforcing.")]
    Enforcing = 12,

    /// <summary>
    /// Application install/uninstall is enforced and a soft reboot is pending.
    /// </summary>
    [Display(Name = "Application install/uninstall enforced and a soft reboot is pending.")]
    SoftRebootPending = 13,

    /// <summary>
    /// Application is installed/uninstalled and a hard reboot is pending. 
    /// </summary>
    [Display(Name = "Application installed/uninstalled and a hard reboot is pending.")]
    HardRebootPending = 14,

    /// <summary>
    /// Update not installed 
    /// </summary>
    [Display(Name = "Update is available but pending installation.")]
    PendingUpdate = 15,

    /// <summary>
    /// Application failed to evaluate. 
    /// </summary>
    [Display(Name = "Application failed to evaluate.")]
    EvaluationFailed = 16,

    /// <summary>
    /// Application is currently waiting for an active user session to enforce. 
    /// </summary>
    [Display(Name = "Application is currently waiting for an active user session to enforce.")]
    WaitingUserReconnect = 17,

    /// <summary>
    /// Application is currently waiting for all users to logoff. 
    /// </summary>
    [Display(Name = "Application is currently waiting for all users to logoff.")]
    WaitingForUserLogoff = 18,

    /// <summary>
    /// Application is currently waiting for user logon. 
    /// </summary>
    [Display(Name = "Application is currently waiting for a user logon.")]
    WaitingForUserLogon = 19,

    /// <summary>
    /// Application is in progress awaiting retry. 
    /// </summary>
    [Display(Name = "Application is in progress awaiting retry.")]
    InProgressWaitingRetry = 20,

    /// <summary>
    /// Application is waiting for presentation mode to be switched off. 
    /// </summary>
    [Display(Name = "Application is waiting for presentation mode to be switched off.")]
    WaitingForPresModeOff = 21,

    /// <summary>
    /// Application is predownloading content (downloading outside of the install job). 
    /// </summary>
    [Display(Name = "Application is pre-downloading content (downloading outside of the install job).")]
    AdvanceDownloadingContent = 22,

    /// <summary>
    /// Application is predownloading dependent content (downloading outside of the install job). 
    /// </summary>
    [Display(Name = "Application is pre-downloading dependent content (downloading outside of the install job).")]
    AdvanceDependenciesDownload = 23,

    /// <summary>
    /// Application is download failed (downloading during the install job). 
    /// </summary>
    [Display(Name = "Application is download failed (downloading during the install job).")]
    DownloadFailed = 24,

    /// <summary>
    /// Application is predownloading failed (downloading outside of the install job) 
    /// </summary>
    [Display(Name = "Application is pre-downloading failed (downloading outside of the install job).")]
    AdvanceDownloadFailed = 25,

    /// <summary>
    /// Download success (downloading during the install job). 
    /// </summary>
    [Display(Name = "Download success (downloading during the install job).")]
    DownloadSuccess = 26,

    /// <summary>
    /// Post enforce evaluation. 
    /// </summary>
    [Display(Name = "Post enforce evaluation.")]
    PostEnforceEvaluation = 27
}
