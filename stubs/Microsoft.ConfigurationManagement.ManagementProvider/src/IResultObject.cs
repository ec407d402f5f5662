// Stand-in for the ConfigMgr console SDK (Microsoft.ConfigurationManagement.ManagementProvider): the result object
// the console hands to a menu action (the selected rows). Written from its callers in Obvilix.Core.ConsoleExtension (ConsoleMenuItem, the
// launcher plug-ins, BuilderPlugin, RunnerPlugin); only the members they use.
using System.Collections.Generic;

namespace Microsoft.ConfigurationManagement.ManagementProvider
{
    /// <summary>
    /// A selection of rows from the console: enumerating it gives one result object per selected row;
    /// the property members read the row itself.
    /// </summary>
    public interface IResultObject : IEnumerable<IResultObject>
    {
        /// <summary>Number of selected rows.</summary>
        int Count { get; }

        /// <summary>The connection the rows were read through (site code, provider machine, ...).</summary>
        ConnectionManagerBase ConnectionManager { get; }

        /// <summary>Class of the row (for example SMS_R_System).</summary>
        string ObjectClass { get; }

        /// <summary>Names of the row's properties.</summary>
        IEnumerable<string> PropertyNames { get; }

        /// <summary>The named property of the row, or null when the row has no such property.</summary>
        IQueryPropertyItem this[string propertyName] { get; }

        /// <summary>The row's properties by name.</summary>
        IReadOnlyDictionary<string, IQueryPropertyItem> Properties { get; }
    }
}
