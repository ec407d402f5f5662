/*
 * Backed by uint and starting at 1, so the default value 0 names no member.
 */
namespace Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions
{
    public enum UwfInstallState : uint
    {
        Enabled = 1,
        Disabled = 2,
        Absent = 3,
        Unknown = 4,
    }
}
