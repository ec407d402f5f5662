using System;

namespace Obvilix.Core.Plugins.Base.Abstractions
{
    /// <summary>
    /// The kinds of object an action may be scoped to; actions combine them.
    /// </summary>
    [Flags]
    public enum ScopeClass
    {
        Other = 0,
        Device = 1,
        User = 2,
        Group = 4,
        Domain = 8,
        Collection = 16
    }
}
