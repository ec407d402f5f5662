/*
 * Setting value exposed as a plugin result through IObvilixPluginResult: owning plugin, name, text
 * value, value type and scope.
 */
namespace Obvilix.Core.Plugins.Base.Settings
{
    using Obvilix.Core.Plugins.Base.Abstractions;
    using System;

    public class Setting : IObvilixPluginResult
    {
        public string Plugin { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }

        public SettingType Type { get; set; }

        public SettingScope Scope { get; set; }
    }
}
