/*
 * Turns a JSON request body into one parameter dictionary per entry, keeping only keys that match
 * the action's declared input parameters. It first reads the body as an array of objects; if
 * anything in that path throws, it retries the body as a single object. Values not already of the
 * declared type go through JsonHelper.ConvertWeaklyTypedValue.
 */
using Obvilix.Core.Plugins.Base.Abstractions;

using System;
using System.Collections.Generic;

using Newtonsoft.Json;

namespace Obvilix.Core.Plugins.Base
{
    public static class JsonParser
    {
        public static List<Dictionary<string, object>> ParseInputParameters(string content, ObvilixPluginAction action)
        {
            // Case-insensitive maps from any casing to the declared name and type; two parameters
            // whose names differ only in case make Add throw.
            Dictionary<string, string> names = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            Dictionary<string, Type> types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);

            foreach (InputParameter p in action.InputParameters)
            {
                names.Add(p.Name, p.Name);
                types.Add(p.Name, p.Type);
            }

            List<Dictionary<string, object>> parameters = new List<Dictionary<string, object>>();

            if (!string.IsNullOrEmpty(content))
            {
                try
                {
                    var content_list = JsonConvert.DeserializeObject<List<Dictionary<string, object>>>(content);

                    foreach (Dictionary<string, object> item in content_list)
                    {
                        Dictionary<string, object> newDict = new Dictionary<string, object>();

                        foreach (string key in item.Keys)
                        {
                            if (names.ContainsKey(key))
                            {
                                // Json.NET yields long for integers, so a declared int fails this
                                // test and is converted, while null or already-compatible values
                                // are kept as they are.
                                if (item[key] == null || types[key].IsAssignableFrom(item[key].GetType()))
                                {
                                    newDict.Add(names[key], item[key]);
                                }
                                else
                                {
                                    newDict.Add(names[key], JsonHelper.ConvertWeaklyTypedValue(item[key], types[key]));
                                }
                            }
                        }

                        parameters.Add(newDict);
                    }
                }
                catch
                {
                    Dictionary<string, object> newDict = new Dictionary<string, object>();

                    // Example: with a declared ComputerName, {"computername": "PC1", "x": 1} fails
                    // the array parse and ends here as [{ComputerName: "PC1"}]; exceptions from
                    // this path reach the caller.
                    Dictionary<string, object> dict = JsonConvert.DeserializeObject<Dictionary<string, object>>(content);

                    foreach (string key in dict.Keys)
                    {
                        if (names.ContainsKey(key))
                        {
                            newDict.Add(names[key], JsonHelper.ConvertWeaklyTypedValue(dict[key], types[key]));
                        }
                    }

                    parameters.Add(newDict);
                }
            }
            else
            {
                // Empty or null content gives a list holding one empty dictionary, not an empty
                // list.
                parameters.Add(new Dictionary<string, object>());
            }

            return parameters;
        }
    }
}
