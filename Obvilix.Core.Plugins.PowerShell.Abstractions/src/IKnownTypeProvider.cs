using System;
using System.Collections.Generic;

namespace Obvilix.Core.Plugins.PowerShell.Abstractions
{
    /// <summary>
    /// Names the data contract types a plugin's results may carry beyond its declared types.
    /// </summary>
    public interface IKnownTypeProvider
    {
        IEnumerable<Type> GetKnownTypes();
    }
}
