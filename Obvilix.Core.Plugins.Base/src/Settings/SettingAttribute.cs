/*
 * Declares a setting, with name, default text and type, on a class or interface; AllowMultiple
 * lets one type carry several, and the empty constructor supports named-property syntax.
 */
using System;

namespace Obvilix.Core.Plugins.Base.Settings
{
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, AllowMultiple = true)]
    public class SettingAttribute : System.Attribute
    {
        public string Name { get; set; }
        public string DefaultValue { get; set; }
        public SettingType Type { get; set; }

        public SettingAttribute(string Name, string DefaultValue, SettingType Type)
        {
            this.Name = Name;
            this.DefaultValue = DefaultValue;
            this.Type = Type;
        }

        public SettingAttribute()
        {

        }
    }
}
