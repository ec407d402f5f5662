/*
 * Orders two values of the same enum by their numbers from Convert.ToInt32, so comparison follows
 * assigned values, not names.
 */
using System;

namespace Obvilix.Odyssey.Common;

public static class EnumExtensions
{
    public static bool IsSmallerThan<TEnum>(this TEnum first, TEnum second) where TEnum : Enum
    {
        return Convert.ToInt32(first) < Convert.ToInt32(second);
    }

    public static bool IsLargerThan<TEnum>(this TEnum first, TEnum second) where TEnum : Enum
    {
        return Convert.ToInt32(first) > Convert.ToInt32(second);
    }
}
