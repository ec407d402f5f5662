namespace Obvilix.Core.Common.Attributes;

/// <summary>
/// Marks an enum value with a colour, read by EnumExtensions.GetColor.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class ColorAttribute : Attribute
{
    public ColorAttribute(string color)
    {
        Color = color;
    }

    public string Color { get; }
}
