// Stand-in for LiveCharts (core, LiveCharts.Configurations). Obvilix.RightClickTools.WPF.Charts imports the namespace but uses nothing from it;
// this internal type only keeps the namespace.
namespace LiveCharts.Configurations
{
    internal static class NamespaceMarker
    {
    }
}
