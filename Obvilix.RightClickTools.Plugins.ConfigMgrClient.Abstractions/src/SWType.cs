namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;

/// <summary>
/// Software Type
/// </summary>
public enum SWType
{
    /// <summary>
    /// Application
    /// </summary>
    Application,
    /// <summary>
    /// Package/Program
    /// </summary>
    Program,
    // names the console (Obvilix.RightClickTools.Plugin.Device.ClientTools) uses, after the client WMI classes
    CCM_Application = Application,
    CCM_Program = Program
}
