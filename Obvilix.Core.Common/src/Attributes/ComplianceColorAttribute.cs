namespace Obvilix.Core.Common.Attributes;

/// <summary>
/// Marks an enum value with a colour, read by EnumExtensions.GetComplianceColor.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class ComplianceColorAttribute : Attribute
{
    public ComplianceColorAttribute(string color)
    {
        Color = color;
    }

    public string Color { get; }
}
