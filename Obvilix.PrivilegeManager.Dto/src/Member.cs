/*
 * Group member entry with an optional expiry, linked back to its LocalGroup, with a shallow clone
 * and a readable summary.
 */
using System;
using System.ComponentModel.DataAnnotations;
using Obvilix.Odyssey.Dto.ActiveDirectory;

namespace Obvilix.PrivilegeManager.Dto
{
    public class Member : ICloneable
    {
        public Member() { }

        public int Id { get; set; }
        public string Name { get; set; }

        public SID SID { get; set; }
        public DateTime? ValidUntil { get; set; }

        public LocalGroup Group { get; set; }

        /// <summary>
        /// Shallow copy, so the SID and Group references stay shared with the original.
        /// </summary>
        public object Clone()
        {
            return this.MemberwiseClone();
        }

        public override string ToString()
        {
            var str = $"#{Id} {Name} ({SID?.Value ?? "No SID"})";
            if (ValidUntil.HasValue)
            {
                // ToLocalTime treats an Unspecified Kind as UTC, and "g" formats in the current
                // culture, so output varies by machine. An example result is "#3 Ops (No SID)
                // [Expires: <local short date/time>]".
                str += $" [Expires: {ValidUntil.Value.ToLocalTime():g}]";
            }
            return str;
        }
    }
}
