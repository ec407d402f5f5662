using System;

namespace Obvilix.Core.ConsoleExtension.Common
{
    /// <summary>
    /// The products the daily update check found a newer version of.
    /// </summary>
    [Flags]
    public enum UpdatedProducts
    {
        None = 0,
        ObvilixManagementServer = 1,
        RightClickTools = 2,
    }
}
