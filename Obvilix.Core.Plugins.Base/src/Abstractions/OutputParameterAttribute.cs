using Obvilix.Core.DataStructures;
using System;

namespace Obvilix.Core.Plugins.Base.Abstractions
{
    /// <summary>
    /// Defines the output of an asynchronous method
    /// </summary>
    [AttributeUsage(AttributeTargets.Method | AttributeTargets.Property, AllowMultiple = true)]
    public class OutputParameterAttribute : Attribute
    {
        /// <summary>
        /// Name of the output parameter.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Type of the output parameter
        /// </summary>
        /// <seealso cref="IObvilixPluginResult"/>
        public Type Type { get; set; }

        public OutputParameterAttribute(string name, Type type)
        {
            this.Name = name;
            this.Type = type;
        }

        public OutputParameterAttribute(string propertyName)
        {
            this.Name = propertyName;
        }
    }
}
