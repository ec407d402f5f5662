// Stand-in for LiveCharts (core): enums set by the callers in Obvilix.WPF.Charts/Obvilix.RightClickTools.WPF.Charts (StackedRowSeries.StackMode in code,
// Chart.LegendLocation in XAML).
namespace LiveCharts
{
    /// <summary>How stacked series add up.</summary>
    public enum StackMode
    {
        /// <summary>Each value adds its own amount to the stack.</summary>
        Values,
    }

    /// <summary>Where a chart shows its legend.</summary>
    public enum LegendLocation
    {
        None,
        Bottom,
        Right,
    }
}
