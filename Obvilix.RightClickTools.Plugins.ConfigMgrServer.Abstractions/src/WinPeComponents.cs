namespace Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions
{
    /// <summary>
    /// Defines the supported WinPE Components for an image
    /// </summary>
    public enum WinPeComponents
    {
        /// <summary>
        /// Defines the enum for Microsoft-Windows-Dism-Cmdlets
        /// </summary>
        WinPE_DismCmdlets = 1,
        /// <summary>
        /// Defines the enum for Microsoft-Windows-Dot3Svc
        /// </summary>
        WinPE_Dot3Svc = 2,
        /// <summary>
        /// Defines the enum for Microsoft-Windows-EnhancedStorage
        /// </summary>
        WinPE_EnhancedStorage = 3,
        /// <summary>
        /// Defines the enum for Microsoft-Windows-FMAPI
        /// </summary>
        WinPE_FMAPI = 4,
        /// <summary>
        /// Defines the enum for Microsoft-Windows-FontSupport-JA-JP
        /// </summary>
        WinPE_FontSupport_JA_JP = 5,
        /// <summary>
        /// Defines the enum for Microsoft-Windows-FontSupport-KO-KR
        /// </summary>
        WinPE_FontSupport_KO_KR = 6,
        /// <summary>
        /// Defines the enum for Microsoft-Windows-FontSupport-ZH-CN
        /// </summary>
        WinPE_FontSupport_ZH_CN = 7,
        /// <summary>
        /// Defines the enum for Microsoft-Windows-FontSupport-ZH-HK
        /// </summary>
        WinPE_FontSupport_ZH_HK = 8,
        /// <summary>
        /// Defines the enum for Microsoft-Windows-FontSupport-ZH-TW
        /// </summary>
        WinPE_FontSupport_ZH_TW = 9,
        /// <summary>
        /// Defines the enum for Microsoft-Windows-HTA
        /// </summary>
        WinPE_HTA = 10,
        /// <summary>
        /// Defines the enum for Microsoft-Windows-StorageWMI
        /// </summary>
        WinPE_StorageWMI = 11,
        /// <summary>
        /// Defines the enum for Microsoft-Windows-LegacySetup
        /// </summary>
        WinPE_LegacySetup = 12,
        /// <summary>
        /// Defines the enum for Microsoft-Windows-MDAC
        /// </summary>
        WinPE_MDAC = 13,
        /// <summary>
        /// Defines the enum for Microsoft-Windows-NetFx4
        /// </summary>
        WinPE_NetFx4 = 14,
        /// <summary>
        /// Defines the enum for Microsoft-Windows-PowerShell3
        /// </summary>
        WinPE_PowerShell3 = 15,
        /// <summary>
        /// Defines the enum for Microsoft-Windows-PPPoE
        /// </summary>
        WinPE_PPPoE = 16,
        /// <summary>
        /// Defines the enum for Microsoft-Windows-RNDIS
        /// </summary>
        WinPE_RNDIS = 17,
        /// <summary>
        /// Defines the enum for Microsoft-Windows-Scripting
        /// </summary>
        WinPE_Scripting = 18,
        /// <summary>
        /// Defines the enum for Microsoft-Windows-SecureStartup
        /// </summary>
        WinPE_SecureStartup = 19,
        /// <summary>
        /// Defines the enum for Microsoft-Windows-Setup
        /// </summary>
        WinPE_Setup = 20,
        /// <summary>
        /// Defines the enum for Microsoft-Windows-Setup-Client
        /// </summary>
        WinPE_Setup_Client = 21,
        /// <summary>
        /// Defines the enum for Microsoft-Windows-Setup-Server
        /// </summary>
        WinPE_Setup_Server = 22,
        /// <summary>
        /// Defines the enum for N/A
        /// </summary>
        Not_Applicable = 23,
        /// <summary>
        /// Defines the enum for Microsoft-Windows-WDS-Tools
        /// </summary>
        WinPE_WDS_Tools = 24,
        /// <summary>
        /// Defines the enum for Microsoft-Windows-WinReCfg
        /// </summary>
        WinPE_WinReCfg = 25,
        /// <summary>
        /// Defines the enum for Microsoft-Windows-WMI
        /// </summary>
        WinPE_WMI = 26
    }

    
}
