using System;
using System.Collections.Generic;
using System.Management.Automation;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.Core.Plugins.PowerShell.Abstractions
{
    /// <summary>
    /// The server plugin KnownTypeProvider implementation
    /// </summary>
    public class KnownTypeProvider : IKnownTypeProvider
    {
        /// <summary>
        /// Gets the known types defined in this plugin.
        /// </summary>
        /// <returns>An enumerable collection of types.</returns>
        public IEnumerable<Type> GetKnownTypes()
        {
            return new List<Type>
            {
                typeof (LogResult),
                typeof (ProgressResult),
                typeof (PSObject)
            };
        }
    }
}
