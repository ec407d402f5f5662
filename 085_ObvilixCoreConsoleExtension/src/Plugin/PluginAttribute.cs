using Obvilix.Core.ConsoleExtension;
using System;

namespace Obvilix.Core.ConsoleExtension.Plugin
{
    [AttributeUsage(AttributeTargets.Class)]
    public class PluginAttribute : Attribute
    {
        public PluginAttribute(object id)
        {
            Id = (Guid)id;
        }

        public Guid Id { get; set; }
    }
}
