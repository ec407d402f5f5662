using System;
using System.ComponentModel.DataAnnotations;
using System.Reflection;

namespace Obvilix.Core.Common.DataModeling
{
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public class RequiredIfAnyAttribute : ValidationAttribute
    {
        private readonly String _otherPropertyName;
        private readonly Object _expectedValue;
        private readonly BindingFlags _bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Initializes a new instance of the <see cref="RequiredIfAnyAttribute"/> class.
        /// </summary>
        /// <param name="otherPropertyName">Name of the other property.</param>
        /// <param name="expectedValue">The expected value.</param>
        public RequiredIfAnyAttribute(String otherPropertyName, Object expectedValue)
        {
            _otherPropertyName = otherPropertyName;
            _expectedValue = expectedValue;
        }

        /// <summary>
        /// Validates the specified value with respect to the current validation attribute.
        /// </summary>
        /// <param name="value">The value to validate.</param>
        /// <param name="validationContext">The context information about the validation operation.</param>
        /// <returns>
        /// An instance of the <see cref="T:System.ComponentModel.DataAnnotations.ValidationResult" /> class.
        /// </returns>
        protected override ValidationResult IsValid(Object value, ValidationContext validationContext)
        {
            try
            {
                if (value is String str)
                {
                    if (!String.IsNullOrWhiteSpace(str))
                    {
                        return ValidationResult.Success;
                    }
                }
                else if (value is not null)
                {
                    return ValidationResult.Success;
                }

                var attrs = validationContext.ObjectType.GetProperty(validationContext.MemberName).GetCustomAttributes<RequiredIfAnyAttribute>();

                foreach (var attr in attrs)
                {
                    var otherPropValue = validationContext.ObjectType.GetProperty(attr._otherPropertyName, _bindingFlags).GetValue(validationContext.ObjectInstance);

                    if (Object.Equals(otherPropValue, attr._expectedValue))
                    {
                        return new ValidationResult($"The {validationContext.DisplayName} property is required.", new[] { validationContext.MemberName });
                    }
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
