/*
 * Ram is 0 and Disk is 1 by declaration order, so reordering the members changes stored numbers.
 */
namespace Obvilix.KioskManager.Plugins.UnifiedWriteFilter.Abstractions
{
    public enum OverlayType
    {
        Ram,
        Disk
    }
}
