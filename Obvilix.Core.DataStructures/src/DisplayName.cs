/*
 * Obsolete property attribute holding a column name; SimpleDataResult.ToGridRow uses a non-empty
 * Value in place of the property name.
 */
using System;

namespace Obvilix.Core.DataStructures
{
    [Obsolete("Removed in 4.0")]
    [AttributeUsage(AttributeTargets.Property)]
    public class DisplayName : Attribute
    {
        private string displayName;

        public string Value { get { return displayName; } }

        public DisplayName(string displayName)
        {
            this.displayName = displayName;
        }
    }
}
