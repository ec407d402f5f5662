using System;
using System.ComponentModel.DataAnnotations;

namespace Obvilix.Odyssey.Attributes
{
    /// <summary>
    /// Makes a property required while another property of the same object holds a given value,
    /// e.g. a service connection is required only when the user type is "domain user or group".
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public class RequireIfAttribute : ValidationAttribute
    {
        public RequireIfAttribute(string otherProperty, object otherPropertyValue)
        {
            OtherProperty = otherProperty;
            OtherPropertyValue = otherPropertyValue;
        }

        public string OtherProperty { get; }

        public object OtherPropertyValue { get; }

        protected override ValidationResult IsValid(object value, ValidationContext validationContext)
        {
            var otherProperty = validationContext.ObjectType.GetProperty(OtherProperty);
            if (otherProperty == null)
            {
                return new ValidationResult($"Unknown property {OtherProperty}.");
            }

            var otherValue = otherProperty.GetValue(validationContext.ObjectInstance);
            if (!Equals(otherValue, OtherPropertyValue))
            {
                return ValidationResult.Success;
            }

            if (value == null || value is string text && string.IsNullOrWhiteSpace(text))
            {
                var memberNames = validationContext.MemberName == null ? null : new[] { validationContext.MemberName };
                return new ValidationResult(FormatErrorMessage(validationContext.DisplayName), memberNames);
            }

            return ValidationResult.Success;
        }
    }
}
