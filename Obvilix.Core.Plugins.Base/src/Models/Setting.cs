/*
 * Stored form of a setting, with an integer Id that the Settings.Setting result type lacks.
 */
namespace Obvilix.Core.Plugins.Base.Models
{
    using Obvilix.Core.Plugins.Base.Settings;

    public class Setting
    {
        public int Id { get; set; }
        public string Plugin { get; set; }
        public string Name { get; set; }
        public string Value { get; set; }
        public SettingScope Scope { get; set; }
        public SettingType Type { get; set; }
    }
}
