namespace Obvilix.Core.ConsoleExtension.Shared.UI.TwoGridResults
{
    /// <summary>
    /// The two-grid results window for devices.
    /// </summary>
    public interface ITwoGridResultsDeviceView : ITwoGridResultsView
    {
    }
}
