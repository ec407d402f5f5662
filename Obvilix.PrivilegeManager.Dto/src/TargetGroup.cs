/*
 * Named group of targets carrying a priority and client settings, with a shallow clone that shares
 * ClientSettings.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace Obvilix.PrivilegeManager.Dto
{
    public class TargetGroup : ICloneable
    {
        public TargetGroup() { }

        public int Id { get; set; }
        [Required(ErrorMessage = "Name is required")]
        public string Name { get; set; }

        /// <summary>
        /// The default of 1 sits at the bottom of the allowed range, so 0 and negative values fail
        /// validation.
        /// </summary>
        [Range(1, Int32.MaxValue, ErrorMessage = "Priority must be between 1 and 2,147,483,647")]
        public int Priority { get; set; } = 1;

        public ClientSettings ClientSettings { get; set; }

        public object Clone()
        {
            return this.MemberwiseClone();
        }
    }
}
