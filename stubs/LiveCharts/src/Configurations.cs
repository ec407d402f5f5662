// Stand-in for LiveCharts (core, LiveCharts.Configurations). 140 imports the namespace but uses nothing from it;
// this internal type only keeps the namespace.
namespace LiveCharts.Configurations
{
    internal static class NamespaceMarker
    {
    }
}
