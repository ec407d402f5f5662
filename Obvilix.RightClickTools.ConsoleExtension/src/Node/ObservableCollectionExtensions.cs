/*
 * Turns an observable collection of objects into CSV text. It reflects over the public properties
 * of the element type that have simple types, writes their names as a header row, and then writes
 * one row of quoted values per item.
 */
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Obvilix.RightClickTools.ConsoleExtension.Node
{
    public static class ObservableCollectionExtensions
    {
        public static string GenerateCSV<T>(this ObservableCollection<T> items) where T : class
        {
            string csv = "";
            char delimiter = ',';

            // Only these scalar types, enums (whose base type is Enum) and Version are exported.
            // DateTime? is included, but other nullable types such as int? are skipped.
            var properties = (from n in typeof(T).GetProperties()
                              where n.PropertyType == typeof(string)
                                  || n.PropertyType == typeof(bool)
                                  || n.PropertyType == typeof(char)
                                  || n.PropertyType == typeof(byte)
                                  || n.PropertyType == typeof(decimal)
                                  || n.PropertyType == typeof(int)
                                  || n.PropertyType == typeof(DateTime)
                                  || n.PropertyType == typeof(DateTime?)
                                  || n.PropertyType.BaseType == typeof(Enum)
                                  || n.PropertyType == typeof(Version)
                              select n);

            using (var sw = new StringWriter())
            {

                // Aggregate has no seed, so a type with no matching property throws here; header
                // names are not quoted.
                var headers = properties.Select(n => n.Name).Aggregate((a, b) => a + delimiter + b);

                sw.WriteLine(headers);

                foreach (T item in items)
                {
                    // Each value gets a leading quote, embedded quotes are doubled, and values are
                    // joined by quote plus comma. With the closing quote added below, values a and
                    // b"c become "a","b""c", and null is written as "null".
                    var fields = properties.Select(n => n.GetValue(item, null)).Select(n => n == null ? "\"null" : "\"" + n.ToString().Replace("\"", "\"\"")).Aggregate((a, b) => a + "\"" + delimiter + b);
                    sw.WriteLine(fields + "\"");
                }

                csv = sw.ToString();
            }
            return csv;
        }
    }
}
