/*
 * Stores the value under the key whether or not the key exists, discarding any value held before.
 */
using System.Collections.Concurrent;

namespace Obvilix.Core.Common.Extensions;

public static class ConcurrentDictionaryExtensions
{
	public static TValue AddOrUpdate<TKey, TValue>(this ConcurrentDictionary<TKey, TValue> dictionary,
												   TKey key,
												   TValue value) =>
		dictionary.AddOrUpdate(key, value, (key, oldValue) => value);
}
