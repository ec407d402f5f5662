namespace Obvilix.Core.Common.Attributes;

/// <summary>
/// Marks an enum value with an icon, read by EnumExtensions.GetIcon.
/// </summary>
[AttributeUsage(AttributeTargets.Field)]
public class IconAttribute : Attribute
{
    public IconAttribute(string icon)
    {
        Icon = icon;
    }

    public string Icon { get; }
}
