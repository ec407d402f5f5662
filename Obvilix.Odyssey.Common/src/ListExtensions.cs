/*
 * General-purpose operations over generic and non-generic sequences, plus conversion of result
 * envelopes whose payloads are JSON objects into typed items. Batch shares one enumerator between
 * two helpers: BatchIterator starts each batch and YieldBatchElements fills it. DistinctByProperty
 * compares items through PropertyEqualityComparer, which reads each key with the nested-member
 * helpers in ReflectionExtensions.
 */
using Obvilix.ApplicationManager.Common;
using Obvilix.Core.DataStructures;
using Obvilix.Odyssey.Common;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Microsoft.Extensions.Logging;
using Newtonsoft.Json.Linq;

namespace Obvilix.Odyssey.Common;

public static class ListExtensions
{
    public static string ToReadableString(this IEnumerable<string> items)
    {
        // Whitespace-only items are dropped first, and no serial comma is used: ["a", " ", "b",
        // "c"] gives "a, b and c".
        var itemList = items.Where(s => !string.IsNullOrWhiteSpace(s)).ToList();
        return itemList.Count switch
        {
            0 => string.Empty,
            1 => itemList[0],
            2 => $"{itemList[0]} and {itemList[1]}",
            _ => $"{string.Join(", ", itemList.Take(itemList.Count - 1))} and {itemList[itemList.Count - 1]}"
        };
    }

    public static IEnumerable<T> AsEnumerable<T>(this IEnumerable values)
    {
        foreach (var value in values)
        {
            yield return (T)value;
        }
    }

    public static List<List<T>> Batch<T>(this IEnumerable<T> source, int batchSize)
    {
        if (batchSize <= 0)
        {
            throw new ArgumentException("Batch size must be greater than zero.", nameof(batchSize));
        }

        // Validation runs eagerly because this method is not an iterator. ToList then builds all
        // batches: five items with size 2 give [1,2], [3,4], [5].
        return BatchIterator(source, batchSize).ToList();
    }

    private static IEnumerable<List<T>> BatchIterator<T>(IEnumerable<T> source, int batchSize)
    {
        using var enumerator = source.GetEnumerator();
        while (enumerator.MoveNext())
        {
            // Each inner batch must be drained by ToList before the next MoveNext, since both
            // loops advance the same enumerator.
            yield return YieldBatchElements(enumerator, batchSize).ToList();
        }
    }

    private static IEnumerable<T> YieldBatchElements<T>(IEnumerator<T> source, int batchSize)
    {
        yield return source.Current;
        // The counter is tested before MoveNext, so a full batch stops without advancing.
        // Advancing here would skip the first item of the next batch.
        for (var i = 0; i < batchSize - 1 && source.MoveNext(); i++)
        {
            yield return source.Current;
        }
    }

    public static List<T> Split<T>(this IEnumerable<T> list, Predicate<T> match, out List<T> split)
    {
        var oList = new List<T>();
        split = new List<T>();
        foreach (var obj in list)
        {
            if (match(obj))
            {
                split.Add(obj);
            }
            else
            {
                oList.Add(obj);
            }
        }

        return oList;
    }

    public static bool ContainsDuplicates<T>(this IEnumerable<T> enumerable)
    {
        var items = new HashSet<T>();
        return enumerable.Any(item => !items.Add(item));
    }

    public static int Count(this IEnumerable source)
    {
        var count = 0;
        foreach (var unused in source) ++count;
        return count;
    }

    public static IEnumerable<T> DeserializeResult<T>(this IEnumerable<ObvilixResultEnvelope> results, ILogger? log)
    {
        var deserializedList = new List<T>();

        if (results == null)
        {
            return deserializedList;
        }

        foreach (var result in results.Select(r => r.Result))
        {
            // A null payload adds a default placeholder so later items keep their positions. A
            // failed conversion below is only logged and skipped, which moves every later item up
            // by one.
            if (result.Result == null)
            {
                deserializedList.Add(default!);
                continue;
            }

            JObject? jObject = null;
            try
            {
                jObject = (JObject)result.Result;
                deserializedList.Add(jObject.ToObject<T>()!);
            }
            catch (Exception e)
            {
                log?.LogError(e, "Failed to convert result to type {type}. Result: {result}", typeof(T).Name, jObject?.ToString());
            }
        }

        return deserializedList;
    }

    public static IEnumerable<TObject> DistinctByProperty<TObject, TProperty>(this IEnumerable<TObject> list, Expression<Func<TObject, TProperty>> propertyExpression)
    {
        return list.Distinct(new PropertyEqualityComparer<TObject, TProperty>(propertyExpression));
    }

    public static bool HaveSameItemsAs<T>(this IEnumerable<T>? list, IEnumerable<T>? other)
    {
        if (ReferenceEquals(list, other))
        {
            return true;
        }

        if (list is null)
        {
            return other is null || !other.Any();
        }

        if (other is null)
        {
            return !list.Any();
        }

        // null counts as empty, so null and an empty list match. Order matters: [1, 2] and [2, 1]
        // differ.
        return list.SequenceEqual(other);
    }

    public static int RemoveItems<T>(this IList<T> list, Func<T, bool> predicate)
    {
        int removedCount = 0;
        // ToArray snapshots the matches so the list is not changed while it is being enumerated.
        // Each Remove drops the first equal element.
        foreach (var item in list.Where(predicate).ToArray())
        {
            list.Remove(item);
            removedCount++;
        }
        return removedCount;
    }

    public static IEnumerable<T> SelectRecursively<T>(this T source, Func<T, IEnumerable<T>> selector, bool includeSource = true)
    {
        // Traversal is depth-first, parent before children. includeSource affects only the top
        // item, since recursive calls keep the default. A cycle in selector's results recurses
        // without end.
        var recursiveItems = selector(source).SelectMany(x => x.SelectRecursively(selector));
        return includeSource ? recursiveItems.Prepend(source) : recursiveItems;
    }
}
