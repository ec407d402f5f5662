namespace Obvilix.Core.Plugins.Base.Settings
{
    /// <summary>
    /// The type of a setting's value. Plugins spell the boolean type three ways; they are one type.
    /// </summary>
    public enum SettingType
    {
        Boolean,
        Bool = Boolean,
        BOOLEAN = Boolean,
        Int,
        TimeSpan,
        System
    }
}
