namespace Obvilix.RightClickTools.Plugins.Services.Abstractions
{
    public enum ServiceStartMode
    {
        Boot,
        System,
        Automatic,
        Manual,
        Disabled,
        AutomaticDelayed,
        // names the console (Obvilix.RightClickTools.Plugin.Device.ConsoleTools) uses for the two automatic modes
        Auto = Automatic,
        AutoDelayedStart = AutomaticDelayed
    }
}
