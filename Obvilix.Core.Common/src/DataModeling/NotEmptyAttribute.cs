/*
 * Fails validation when a property's value is a sequence with no items; null and values that are
 * not sequences pass, and any exception during the check becomes a generic failure.
 */
using Obvilix.Core.Common.Collections;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace Obvilix.Core.Common.DataModeling
{
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class NotEmptyAttribute : ValidationAttribute
    {
        /// <summary>
        /// When not blank, this replaces the property's display name in the error message.
        /// </summary>
        public String SingularItemName { get; set; }

        protected override ValidationResult IsValid(Object value, ValidationContext validationContext)
        {
            try
            {
                // A string is also IEnumerable, so string values are checked here too.
                var list = value as IEnumerable;

                if (list is not null)
                {
                    // The failure is tied to the validated member's name so that callers can map
                    // it to that field.
                    return list.Any()
                        ? ValidationResult.Success
                        : new ValidationResult(String.IsNullOrWhiteSpace(SingularItemName)
                            ? $"At least one item is required in {validationContext.DisplayName}."
                            : $"At least one {SingularItemName} is required.", new[] { validationContext.MemberName });
                }

                return ValidationResult.Success;
            }
            catch
            {
                return new ValidationResult("Error while validating the data.");
            }
        }
    }
}
