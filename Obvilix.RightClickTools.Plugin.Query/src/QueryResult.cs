/*
 * Wraps a dictionary of named values as a config-manager object, with typed Name and ResourceID
 * properties that read and write entries in it.
 */
using System.Collections.Generic;

namespace Obvilix.RightClickTools.Plugin.Query
{
    public class QueryResult : Obvilix.Core.ConsoleExtension.Shared.IConfigMgrObject
    {

        public uint? ResourceID
        {
            get
            {
                if (Parameters.TryGetValue(nameof(ResourceID), out var res))
                {
                    // Yields null when the stored value is not a boxed uint, for example when it
                    // is a boxed int.
                    return res as uint?;
                }
                else
                {
                    return null;
                }
            }
            set { Parameters[nameof(ResourceID)] = value; }
        }

        public string Name
        {
            get
            {
                if (Parameters.TryGetValue(nameof(Name), out var res))
                {
                    return res as string;
                }
                else
                {
                    return null;
                }
            }
            set
            {
                Parameters[nameof(Name)] = value;
                // Setting Name also stores the same value under ComputerName, but the getter reads
                // only the Name entry.
                Parameters[@"ComputerName"] = value;
            }
        }

        public IDictionary<string, object> Parameters { get; set; } = new Dictionary<string, object>();
    }
}
