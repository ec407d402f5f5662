/*
 * Turns objects into string-keyed dictionaries by reflecting over public instance properties,
 * nesting a dictionary for each non-null property of another reference type. ToFlattenedDictionary
 * runs ToDictionary first, then a recursive pass rewrites the nesting as dotted keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Obvilix.Core.Plugins.Base
{
    public static class DictionaryExtensions
    {
        public static Dictionary<string, object> ToDictionary(this object o)
        {
            Dictionary<String, Object> result = new Dictionary<string, object>();

            // Returns the same instance, not a copy; a null o fails this test and throws
            // NullReferenceException at GetType below.
            if (o is Dictionary<string, object>)
            {
                return o as Dictionary<string, object>;
            }

            if (o.GetType().IsValueType || o.GetType() == typeof(string))
            {
                return new Dictionary<string, object>() { { "Result", o } };
            }

            // Placed after the string test because string is also IEnumerable; arrays and lists
            // stay whole under "Result", e.g. new[] {1, 2} gives {"Result": [1, 2]}.
            if (o is IEnumerable)
            {
                return new Dictionary<string, object>() { { "Result", o } };
            }

            // Indexers are excluded because GetValue without index arguments would throw for them.
            var properties = o.GetType().GetProperties(BindingFlags.Instance | BindingFlags.Public).Where(p => p.GetIndexParameters().Length == 0);

            foreach (var p in properties)
            {
                if (p.PropertyType.IsValueType)
                {
                    result.Add(p.Name, p.GetValue(o));
                }
                else if (p.PropertyType == typeof(string))
                {
                    result.Add(p.Name, p.GetValue(o));
                }
                else if (p.PropertyType == typeof(Dictionary<string, object>))
                {
                    result.Add(p.Name, p.GetValue(o));
                }
                else if (p.GetValue(o) == null)
                {
                    result.Add(p.Name, p.GetValue(o));
                }
                else
                {
                    // Other values recurse: a property declared as object holding 5 becomes
                    // {"Result": 5}, and a List property becomes {"Result": list}.
                    result.Add(p.Name, p.GetValue(o).ToDictionary());
                }
            }

            return result;
        }

        public static Dictionary<string, object> ToFlattenedDictionary(this object o)
        {
            Dictionary<string, object> dictionary = o.ToDictionary();

            return ToFlattenedDictionaryInternal(dictionary);
        }

        private static Dictionary<string, object> ToFlattenedDictionaryInternal(Dictionary<string, object> dict)
        {
            Dictionary<string, object> result = new Dictionary<string, object>();

            foreach (KeyValuePair<string, object> kvp in dict)
            {
                // Nested dictionaries yield dotted keys: {A: {B: {C: 1}}} becomes {A.B.C: 1, A.B:
                // {C: 1}}; the first loop adds the flattened leaves, the second keeps each
                // intermediate dictionary under its path, and the top key A itself is not kept.
                if (kvp.Value is Dictionary<string, object>)
                {
                    foreach (KeyValuePair<string, object> item in ToFlattenedDictionaryInternal((kvp.Value as Dictionary<string, object>)))
                    {
                        if (result.ContainsKey(kvp.Key + "." + item.Key) == false)
                        {
                            result.Add(kvp.Key + "." + item.Key, item.Value);
                        }
                    }

                    foreach (KeyValuePair<string, object> item in (kvp.Value as Dictionary<string, object>))
                    {
                        if (result.ContainsKey(kvp.Key + "." + item.Key) == false)
                        {
                            result.Add(kvp.Key + "." + item.Key, item.Value);
                        }
                    }
                }
                else
                {
                    // Plain Add throws ArgumentException if a literal key such as "A.B" was
                    // already produced by flattening an earlier entry.
                    result.Add(kvp.Key, kvp.Value);
                }
            }

            return result;
        }
    }
}
