using System;

namespace Obvilix.Core.Plugins.Base.Abstractions
{
    /// <summary>
    /// An attribute that can be applied to an interface that supports reflection calls from the main application,
    /// as well as the constructors that support injection from the main application.
    /// </summary>
    [AttributeUsage(AttributeTargets.Interface, AllowMultiple = false)]
    public class PluginAttribute : Attribute
    {
        /// <summary>
        /// A name for the interface
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PluginAttribute"/> class.
        /// </summary>
        public PluginAttribute(string name)
        {
            this.Name = name;
        }
    }
}
