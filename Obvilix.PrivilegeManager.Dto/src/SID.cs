/*
 * Holds a SID as a string in Value, plus an obsolete name field.
 */
using System;

namespace Obvilix.PrivilegeManager.Dto
{
    public class SID
    {
        public string Value { get; set; }
        [Obsolete("Unused. Remove?")]
        public string ConvertedName { get; set; }
    }
}
