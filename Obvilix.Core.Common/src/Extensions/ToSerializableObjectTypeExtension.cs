/*
 * Deserializes JSON text into an object for a given type, peeling away Task, dictionary,
 * enumerable and KeyValuePair wrappers until some type accepts the text. A loop narrows the type
 * one generic argument at a time. Each successful type is stored in a shared, size-limited memory
 * cache under the caller's persistence key, and later calls with that key try the stored type
 * first. Exceptions are caught and returned as a failed Result.
 */
using System.Collections;
using System.Reflection;
using System.Text.Json;

using Microsoft.Extensions.Caching.Memory;
using Microsoft.Extensions.Options;
using Microsoft.Extensions.Primitives;

namespace Obvilix.Core.Common.Extensions;

public static class ToSerializableObjectTypeExtension
{
    /// <summary>
    /// Each entry is given size 1, so this limit caps the cache at 1000 remembered types.
    /// </summary>
    private static readonly MemoryCacheOptions _cacheOptions = new() { SizeLimit = 1000 };
    private static readonly TimeSpan _expirationTime = TimeSpan.FromMinutes(10);
    /// <summary>
    /// Static, so every caller in the process shares the same key-to-type entries.
    /// </summary>
    private static readonly MemoryCache _typeCache = new(Options.Create(_cacheOptions));

    /// <summary>
    /// Converts a type to a serializable object type.
    /// </summary>
    /// <param name="type">The type to convert.</param>
    /// <param name="serializedValue">The serialized value.</param>
    /// <param name="persistenceKey">The key to identify the data type, which is identical with other types.</param>
    /// <returns>A result containing the serializable object type or an error message.</returns>
    public static Result<object?> ToSerializableObject(this Type type, string? serializedValue, Guid persistenceKey)
    {
        try
        {
            // A void type carries no value, so only blank text counts as success.
            if (type == typeof(void))
            {
                return string.IsNullOrWhiteSpace(serializedValue)
                    ? Result.Ok<object?>(null) 
                    : Result.Fail<object?>("Return type is void, but serialized value is not empty.");
            }

            // If the remembered type no longer fits the text, the full unwrapping below runs and
            // may replace the cache entry.
            if(_typeCache.TryGetValue<Type>(persistenceKey, out var cachedType) && TryDeserialize(cachedType, serializedValue, out var cachedObj))
                return Result.Ok(cachedObj);

            // Computed once from the original text, so an enumerable type is deserialized whole
            // only when the payload looks like a JSON array.
            var isJsonArray = serializedValue?.Trim().StartsWith("[") ?? false;

            // Each pass either returns or swaps type for one of its generic arguments. For
            // example, Task<List<int>> with text 5 becomes List<int>, then int, which parses.
            while (true)
            {
                // Checked before the blank-text test and before the IEnumerable branch, because
                // string itself implements IEnumerable<char>.
                if (type == typeof(string))
                {
                    if (TryDeserialize(type, serializedValue, out var obj))
                    {
                        PersistResult(type, persistenceKey);
                        return Result.Ok(obj);
                    }

                    return Result.Fail<object?>($"Failed to deserialize data into type {type}.");
                }

                // A non-generic Task has no result, so only blank text succeeds.
                if (typeof(Task).IsAssignableFrom(type))
                {
                    if (type.IsGenericType)
                    {
                        type = type.GetGenericArguments().First();
                        continue;
                    }

                    return string.IsNullOrWhiteSpace(serializedValue)
                        ? Result.Ok<object?>(null)
                        : Result.Fail<object?>("Data type is non-generic Task, but serialized value is not empty.");
                }

                // Every type reaching this point needs non-blank text.
                if (string.IsNullOrWhiteSpace(serializedValue))
                    return Result.Fail<object?>($"Return type is {type}, but serialized value is empty.");

                if (typeof(IDictionary).IsAssignableFrom(type))
                {
                    if (TryDeserialize(type, serializedValue, out var obj))
                    {
                        PersistResult(type, persistenceKey);
                        return Result.Ok(obj);
                    }

                    // Falls back to the value type, the second generic argument. For example,
                    // Dictionary<string,int> with text 3 is retried as int.
                    if (type.IsGenericType)
                    {
                        type = type.GetGenericArguments().Skip(1).First();
                        continue;
                    }
                    return Result.Fail<object?>($"Failed to deserialize data into type {type}.");
                }

                // Through covariance, only async streams of reference-type elements match. The
                // text is read as one element, and that element type is what gets cached.
                if (typeof(IAsyncEnumerable<object>).IsAssignableFrom(type)
                    && TryDeserialize(type.GetGenericArguments()[0], serializedValue, out var enumerableObj))
                {
                        PersistResult(type.GetGenericArguments()[0], persistenceKey);
                        return Result.Ok(enumerableObj);
                }

                if (typeof(IEnumerable).IsAssignableFrom(type))
                {
                    // When the text is not a JSON array, the element type, the first generic
                    // argument, is tried instead.
                    if (isJsonArray && TryDeserialize(type, serializedValue, out var obj))
                    {
                        PersistResult(type, persistenceKey);
                        return Result.Ok(obj);
                    }

                    if (type.IsGenericType)
                    {
                        type = type.GetGenericArguments().First();
                        continue;
                    }

                    return Result.Fail<object?>($"Failed to deserialize data into type {type}.");
                }

                // Tries the whole pair first, then falls back to its value type.
                if (type is { IsGenericType: true, } && type.GetGenericTypeDefinition() == typeof(KeyValuePair<,>))
                {
                    if (TryDeserialize(type, serializedValue, out var obj))
                    {
                        PersistResult(type, persistenceKey);
                        return Result.Ok(obj);
                    }

                    type = type.GetGenericArguments().Skip(1).First();
                    continue;
                }

                if (TryDeserialize(type, serializedValue, out var result))
                {
                    PersistResult(type, persistenceKey);
                    return Result.Ok(result);
                }

                return Result.Fail<object?>($"Failed to deserialize data into type {type}.");
            }
        }
        catch (Exception e)
        {
            // Any exception, including one from reflection or the cache, becomes a failed Result.
            return Result.Fail<object?>(e);
        }
    }

    private static MemoryCacheEntryOptions GetEntryOptions()
    {
        // The token fires ten minutes after the entry is created, so every entry lapses ten
        // minutes after it was stored.
        var cts = new CancellationTokenSource(_expirationTime);
        return new MemoryCacheEntryOptions()
                .SetSize(1)
                .AddExpirationToken(new CancellationChangeToken(cts.Token));
    }

    private static void PersistResult(Type type, Guid persistenceKey)
    {
        // Overwrites any type stored earlier under the same key.
        _typeCache.Set(persistenceKey, type, GetEntryOptions());
    }

    private static bool TryDeserialize(Type type, string? serializedValue, out object? result)
    {
        try
        {
            result = JsonSerializer.Deserialize(serializedValue, type);

            // JSON unrelated to a pair still yields a default KeyValuePair with null members.
            // Treating that as a failure lets the caller fall back to the value type.
            if ((type.IsGenericType ? type.GetGenericTypeDefinition() : null) == typeof(KeyValuePair<,>))
            {
                PropertyInfo? keyProp = type.GetProperty("Key");
                PropertyInfo? valueProp = type.GetProperty("Value");

                if (keyProp is not null && valueProp is not null)
                {
                    var key = keyProp.GetValue(result);
                    var value = valueProp.GetValue(result);

                    if (key is null && value is null)
                    {
                        result = null;
                        return false;
                    }
                }
            }
            // A null result, such as from the JSON literal null, also counts as failure.
            return result is not null;
        }
        catch
        {
        }

        result = null;
        return false;
    }
}
