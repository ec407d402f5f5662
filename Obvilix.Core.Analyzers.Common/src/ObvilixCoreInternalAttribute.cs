using System;

namespace Obvilix.Core.Analyzers.Common
{
    /// <summary>
    /// Marks a type as internal to the Obvilix core: meant for the core's own plug-ins, not for extensions.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Struct)]
    public sealed class ObvilixCoreInternalAttribute : Attribute
    {
    }
}
