/*
 * Marker for properties that SimpleDataResult.ToGridRow skips when building a row.
 */
using System;

namespace Obvilix.Core.DataStructures
{
    [AttributeUsage(AttributeTargets.Property)]
    [Obsolete("Removed in 4.0", true)]
    public class HideFromGridRow : Attribute
    {
    }
}
