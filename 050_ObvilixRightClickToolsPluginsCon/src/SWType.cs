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
    Program
}
