using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Reflection;
using Obvilix.Core.Common.Attributes;

namespace Obvilix.Core.Common.Extensions;

public static class EnumExtensions
{
	/// <summary>
    /// Gets the display name of the enum value.
    /// </summary>
    /// <param name="value">The enum value.</param>
    /// <returns>The display name of the enum value.</returns>
    public static string GetDisplayName(this Enum value)
    {
        var displayAttribute = value?.GetType()
                                     ?.GetMember(value.ToString())
                                     ?.FirstOrDefault()
                                     ?.GetCustomAttribute<DisplayAttribute>();

        return displayAttribute?.Name ?? value.ToString();
    }

    /// <summary>
    /// Gets the description of the enum value.
    /// </summary>
    /// <param name="value">The enum value.</param>
    /// <returns>The description of the enum value.</returns>
    public static string GetDescription(this Enum value)
    {
        var fi = GetFieldInfo(value);

        if (fi != null
         && Attribute.GetCustomAttribute(fi, typeof(DescriptionAttribute)) is DescriptionAttribute attr)
        {
            return attr.Description;
        }

        return value.ToString();
    }

    /// <summary>
    /// Gets the color of the enum value.
    /// </summary>
    /// <param name="value">The enum value.</param>
    /// <returns>The color of the enum value.</returns>
    public static string GetColor(this Enum value)
    {
        var fi = GetFieldInfo(value);

        if (fi != null
         && Attribute.GetCustomAttribute(fi, typeof(ColorAttribute)) is ColorAttribute attr)
        {
            return attr.Color;
        }

        return string.Empty;
    }

    /// <summary>
    /// Gets the compliance color of the enum value.
    /// </summary>
    /// <param name="value">The enum value.</param>
    /// <returns>The compliance color of the enum value.</returns>
    public static string GetComplianceColor(this Enum value)
    {
        var fi = GetFieldInfo(value);

        if (fi != null
         && Attribute.GetCustomAttribute(fi, typeof(ComplianceColorAttribute)) is ComplianceColorAttribute attr)
        {
            return attr.Color;
        }

        return string.Empty;
    }

    /// <summary>
    /// Gets the icon of the enum value.
    /// </summary>
    /// <param name="value">The enum value.</param>
    /// <returns>The icon of the enum value.</returns>
    public static string GetIcon(this Enum value)
    {
        var fi = GetFieldInfo(value);

        if (fi != null
         && Attribute.GetCustomAttribute(fi, typeof(IconAttribute)) is IconAttribute attr)
        {
            return attr.Icon;
        }

        return string.Empty;
    }

    /// <summary>
    /// Adds a flag to the current enum value.
    /// </summary>
    /// <typeparam name="T">The enum type.</typeparam>
    /// <param name="currentValue">The current enum value.</param>
    /// <param name="flag">The flag to add.</param>
    /// <returns>The enum value with the flag added.</returns>
    public static T AddFlag<T>(this T currentValue,
                               T flag)
        where T : Enum
    {
        var currentType = Enum.GetUnderlyingType(currentValue.GetType());
        dynamic value    = Convert.ChangeType(currentValue, currentType);
        dynamic flagBits = Convert.ChangeType(flag, currentType);
        return (T)(value | flagBits);
    }

    /// <summary>
    /// Removes a flag from the current enum value.
    /// </summary>
    /// <typeparam name="T">The enum type.</typeparam>
    /// <param name="currentValue">The current enum value.</param>
    /// <param name="flag">The flag to remove.</param>
    /// <returns>The enum value with the flag removed.</returns>
    public static T RemoveFlag<T>(this T currentValue,
                                  T flag)
        where T : Enum
    {
        var currentType = Enum.GetUnderlyingType(currentValue.GetType());
        dynamic value    = Convert.ChangeType(currentValue, currentType);
        dynamic flagBits = Convert.ChangeType(flag, currentType);
        return (T)(value & ~flagBits);
    }

    /// <summary>
    /// Sets a flag on the current enum value.
    /// </summary>
    /// <typeparam name="T">The enum type.</typeparam>
    /// <param name="currentValue">The current enum value.</param>
    /// <param name="flag">The flag to set.</param>
    /// <param name="set">Whether to set or remove the flag.</param>
    /// <returns>The enum value with the flag set or removed.</returns>
    public static T SetFlag<T>(this T currentValue,
                               T flag,
                               bool set)
        where T : Enum =>
        set == false
            ? currentValue.RemoveFlag(flag)
            : currentValue.AddFlag(flag);

    /// <summary>
    /// Toggles a flag on the current enum value.
    /// </summary>
    /// <typeparam name="T">The enum type.</typeparam>
    /// <param name="currentValue">The current enum value.</param>
    /// <param name="flag">The flag to toggle.</param>
    /// <returns>The enum value with the flag toggled.</returns>
    public static T Toggle<T>(
        this T currentValue,
        T flag)
        where T : Enum
    {
        var currentType = Enum.GetUnderlyingType(currentValue.GetType());
        dynamic value    = Convert.ChangeType(currentValue, currentType);
        dynamic flagBits = Convert.ChangeType(flag, currentType);
        return (T)(value ^ flagBits);
    }

    private static FieldInfo GetFieldInfo(Enum value)
    {
        var type     = value.GetType();
        var name     = Enum.GetName(type, value);
        var fieldOrg = name != null ? type.GetField(name) : null;

        return fieldOrg;
    }
}
