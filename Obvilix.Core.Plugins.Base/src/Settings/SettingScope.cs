namespace Obvilix.Core.Plugins.Base.Settings
{
    public enum SettingScope
    {
        Global,
        Plugin,
        All
    }
}
