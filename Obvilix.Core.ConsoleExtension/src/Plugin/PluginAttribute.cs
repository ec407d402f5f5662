/*
 * Tags a plugin class with a Guid id; a non-Guid argument is parsed from its ToString text.
 */
using Obvilix.Core.ConsoleExtension;
using System;

namespace Obvilix.Core.ConsoleExtension.Plugin
{
    [AttributeUsage(AttributeTargets.Class)]
    public class PluginAttribute : Attribute
    {
        public PluginAttribute(object id)
        {
            Id = id as Guid? ?? new Guid(id.ToString());
        }

        public Guid Id { get; set; }
    }
}
