namespace Obvilix.RightClickTools.Plugins.Services.Abstractions
{
    public enum ServiceStartMode
    {
        Boot,
        System,
        Automatic,
        Manual,
        Disabled,
        AutomaticDelayed
    }
}
