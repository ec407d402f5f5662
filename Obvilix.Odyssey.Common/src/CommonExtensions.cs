/*
 * Extension helpers for clamping, dictionaries, XML, dependency-injection scopes, WMI-aware
 * exception reporting, week and month start dates, and converting loosely typed values such as
 * DataRow cells. Exception logging and message building both recurse through GetInnerExceptions,
 * and both add the WMI error code and description for a ManagementException. ConvertTo<T> is the
 * core converter. ParseEnum and TryConvertNonChangeTypeableValue cover what Convert.ChangeType
 * cannot. TryConvert, the defaulting overloads and the DataRow readers all build on ConvertTo<T>.
 */
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Extensions.Logging;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Management;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace Obvilix.Odyssey.Common;

public static class CommonExtensions
{
    /// <summary>
    /// Inclusive clamp: 15 in [0, 10] gives 10, and -3 gives 0.
    /// </summary>
    public static int RestrictBetween(this int value, int min, int max)
    {
        if (min > max)
        {
            throw new ArgumentException("min cannot be greater than max.");
        }

        if (value < min)
        {
            value = min;
        }
        else if (value > max)
        {
            value = max;
        }

        return value;
    }

    public static TValue GetOrCreate<TKey, TValue>(this Dictionary<TKey, TValue> dict, TKey key, Func<TValue> create)
    {
        // create runs only on a miss, and its result is stored even if it is null, so it is never
        // called twice for one key.
        if (!dict.TryGetValue(key, out var value))
        {
            value = create();
            dict.Add(key, value);
        }

        return value;
    }

    public static XElement WithAttribute(this XElement el, string key, object value)
    {
        el.SetAttributeValue(key, value);
        return el;
    }



    public static async Task<TResult> WithScopedServiceAsync<TService, TResult>(this IServiceProvider serviceProvider, Func<TService, Task<TResult>> func)
    {
        // Awaiting func inside the using keeps the scope alive until func completes. The scope and
        // the scoped services it resolved are disposed right after, so nothing resolved here
        // should outlive the call.
        using var scope = serviceProvider.GetRequiredService<IServiceScopeFactory>().CreateScope();
        var service = scope.ServiceProvider.GetRequiredService<TService>();
        return await func(service);
    }

    public static async Task WithScopedServiceAsync<TService>(this IServiceProvider serviceProvider, Func<TService, Task> func)
    {
        using var scope = serviceProvider.GetRequiredService<IServiceScopeFactory>().CreateScope();
        var service = scope.ServiceProvider.GetRequiredService<TService>();
        await func(service);
    }

    public static object? TryGetPropertyValue(this ManagementBaseObject obj, string propertyName)
    {
        try
        {
            // A null obj and any exception from the lookup both give null.
            return obj?.GetPropertyValue(propertyName);
        }
        catch
        {
            return null;
        }
    }

    private static string GetExceptionMessage(this ManagementException ex)
    {
        // When ErrorInformation is null, both lookups give null and the text is just "() ".
        return $"({TryGetPropertyValue(ex.ErrorInformation, "ErrorCode")}) {TryGetPropertyValue(ex.ErrorInformation, "Description")}";
    }

    public static void LogException(this ILogger logger, Exception exception, string message, params object[] args)
    {
        if (exception is ManagementException managementException)
        {
            message += " [ManagementException error: " + GetExceptionMessage(managementException) + "]";
        }

        logger.LogError(exception, message, args);
        // Each inner exception is logged as its own entry, recursively: three nested exceptions
        // give three entries, outermost first.
        foreach (var innerMessage in exception.GetInnerExceptions())
        {
            logger.LogException(innerMessage, "(Inner exception)");
        }
    }

    public static string GetMessageWithInnerExceptions(this Exception ex)
    {
        var sb = new StringBuilder(ex.Message);
        if (ex is ManagementException managementException)
        {
            sb.Append(" [" + GetExceptionMessage(managementException) + "]");
        }

        // An exception "A" wrapping "B" gives "A, inner: B". An AggregateException adds one such
        // part per child, and each part is expanded recursively.
        foreach (var innerMessage in ex.GetInnerExceptions())
        {
            sb.Append($", inner: " + innerMessage.GetMessageWithInnerExceptions());
        }

        return sb.ToString();
    }

    private static IEnumerable<Exception> GetInnerExceptions(this Exception ex)
    {
        // Aggregate children are yielded; for any other exception, InnerException if it is set.
        if (ex is AggregateException aggregateException)
        {
            foreach (var innerException in aggregateException.InnerExceptions)
            {
                yield return innerException;
            }
        }
        else if (ex.InnerException != null)
        {
            yield return ex.InnerException;
        }
    }

    public static DateTime StartOfWeek(this DateTime date, DayOfWeek startOfWeek)
    {
        // Adding 7 keeps the operand non-negative before the %. For a Wednesday with a Monday
        // start, (7 + 3 - 1) % 7 = 2 days back. For a Sunday, (7 + 0 - 1) % 7 = 6, the Monday
        // before.
        int diff = (7 + date.DayOfWeek - startOfWeek) % 7;
        return date.AddDays(-1 * diff).Date;
    }

    public static DateTime StartOfWeek(this DateTime date)
    {
        return date.StartOfWeek(Thread.CurrentThread.CurrentUICulture.DateTimeFormat.FirstDayOfWeek);
    }

    public static DateTime GetMonthStartingWithFirstDayOfWeek(this DateTime date)
    {
        return date.GetMonthStartingWithFirstDayOfWeek(Thread.CurrentThread.CurrentUICulture.DateTimeFormat.FirstDayOfWeek);
    }

    public static DateTime GetMonthStartingWithFirstDayOfWeek(this DateTime date, DayOfWeek dayOfWeek)
    {
        // The result is midnight on the first of a month with Kind Utc, whatever the time and Kind
        // of date. Stepping back a month at a time finds the latest month, at or before date's
        // own, that starts on dayOfWeek.
        var firstDay = new DateTime(date.Year, date.Month, 1, 0, 0, 0, DateTimeKind.Utc);
        while (firstDay.DayOfWeek != dayOfWeek)
        {
            firstDay = firstDay.AddMonths(-1);
        }

        return firstDay;
    }

    public static bool IsAnyOf<T>(this T value, params T[] allowedValues)
    {
        return allowedValues.Contains(value);
    }

    /// <summary>
    /// Gets the typed values.
    /// </summary>
    /// <typeparam name="T">The supported type.</typeparam>
    /// <param name="dataRow">The data row.</param>
    /// <param name="columnName">Name of the column.</param>
    /// <returns>A value of type T.</returns>
    public static T GetValue<T>(this DataRow dataRow, string columnName)
    {
        // A missing column makes the DataRow indexer throw before any conversion starts.
        return dataRow[columnName].ConvertTo<T>();
    }

    /// <summary>
    /// Gets the typed values.
    /// </summary>
    /// <typeparam name="T">The supported type.</typeparam>
    /// <param name="dataRow">The data row.</param>
    /// <param name="columnName">Name of the column.</param>
    /// <param name="defaultValue">The default value if column value cannot be converted.</param>
    /// <returns>A value of type T.</returns>
    public static T GetValue<T>(this DataRow dataRow, string columnName, T defaultValue)
    {
        // Only conversion failures fall back to defaultValue; a missing column still throws from
        // the indexer.
        return dataRow[columnName].ConvertTo<T>(defaultValue);
    }

    private static T ParseEnum<T>(object objValue, Type enumType)
    {
        if (objValue is string enumName)
        {
            return (T)Enum.Parse(enumType, enumName);
        }

        // (T)objValue is an unboxing cast, which needs the enum's underlying type, so digit-only
        // values such as a boxed long 2 become int first. A null value formats as empty text,
        // which passes All, and its int conversion then throws.
        if (string.Format("{0}", objValue).All(char.IsDigit))
        {
            objValue = objValue.ConvertTo<int>();
        }

        return (T)objValue;
    }

    private static bool TryConvertNonChangeTypeableValue(object objValue, Type t, out object converted)
    {
        // Convert.ChangeType cannot produce Guid or Version, so these are parsed from the value's
        // text; malformed text makes the constructor throw.
        if (t == typeof(Guid))
        {
            converted = new Guid(string.Format("{0}", objValue));
            return true;
        }

        if (t == typeof(Version))
        {
            converted = new Version(objValue.ToString());
            return true;
        }

        converted = null;
        return false;
    }

    /// <summary>
    /// Converts as object to the type of the generic parameter
    /// </summary>
    /// <typeparam name="T">the object in to which the given object will be converted</typeparam>
    /// <param name="objValue">the object to be converted</param>
    /// <returns>given objects value converted to the generic type of T</returns>
    public static T ConvertTo<T>(this object objValue)
    {
        // The checks run in order. A value already of type T is returned as is, even DBNull.Value
        // when T is object. Otherwise DBNull becomes null. Nullable<U> returns null for null, or
        // else converts to U. Then come enum, Guid and Version, and finally ChangeType, which uses
        // the current culture and throws for null into a plain value type. For example, "42" to
        // int? goes through U = int and yields 42.
        if (objValue is T value)
        {
            return value;
        }

        if (objValue == DBNull.Value)
        {
            objValue = null;
        }

        var t = typeof(T);

        if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(Nullable<>))
        {
            if (objValue == null)
            {
                return (T)objValue;
            }

            t = Nullable.GetUnderlyingType(t);
        }

        if (t.IsEnum)
        {
            return ParseEnum<T>(objValue, t);
        }

        if (objValue != null && TryConvertNonChangeTypeableValue(objValue, t, out var converted))
        {
            return (T)converted;
        }

        return (T)Convert.ChangeType(objValue, t);
    }

    public static T ConvertTo<T>(this object objValue, T defaultValue)
    {
        if (!TryConvert<T>(objValue, out var tValue))
        {
            return defaultValue;
        }

        return tValue;
    }

    public static bool TryConvert<T>(this object objValue, out T tValue)
    {
        try
        {
            // Any exception from ConvertTo becomes false, with tValue left at default.
            tValue = objValue.ConvertTo<T>();
            return true;
        }
        catch
        {
            tValue = default;
            return false;
        }
    }

    public static string CaseInsensitiveContains(this string odataQuery)
    {
        // %27 is the URL-encoded quote: contains(Name,%27ab%27) becomes
        // contains(tolower(Name),tolower(%27ab%27)). Only a bare word is matched as the field, and
        // a match taking over five seconds throws RegexMatchTimeoutException.
        return Regex.Replace(odataQuery, @"contains\((\w+),\s*%27(.*?)%27\)", "contains(tolower($1),tolower(%27$2%27))",
            RegexOptions.None, TimeSpan.FromSeconds(5));
    }

    public static bool GetBoolValue(this bool? value, bool valueIfNull = default)
    {
        return value ?? valueIfNull;
    }
}
