using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace Obvilix.RightClickTools.Plugin.Query
{
    /// <summary>
    /// The Quick Query window's query text and result handling, apart from the window.
    /// </summary>
    public static class QueryText
    {
        /// <summary>Object type of device collections and their folders in SMS_ObjectContainerItem.</summary>
        public const uint DeviceCollectionObjectType = 5000;

        /// <summary>Object type of user collections and their folders in SMS_ObjectContainerItem.</summary>
        public const uint UserCollectionObjectType = 5001;

        /// <summary>
        /// True when the query returns users (SMS_R_User), so it is limited by user collections.
        /// </summary>
        public static bool IsUserQuery(string targetClassName)
        {
            return string.Equals(targetClassName, "SMS_R_User", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Puts the prompted values into the query text (ConfigMgr writes prompts as ##PRM:name##).
        /// </summary>
        public static string SubstituteParameters(string expression, IDictionary<string, string> values)
        {
            var text = expression ?? "";
            foreach (var value in values)
            {
                var placeholder = value.Key.StartsWith("##PRM:", StringComparison.Ordinal) ? value.Key : $"##PRM:{value.Key}##";
                text = text.Replace(placeholder, (value.Value ?? "").Replace("\"", "\\\""));
            }

            return text;
        }

        /// <summary>
        /// Limits a WQL query to the members of a collection; no collection leaves it as it is.
        /// </summary>
        public static string LimitToCollection(string query, string targetClassName, string collectionId)
        {
            if (string.IsNullOrEmpty(collectionId) || string.IsNullOrEmpty(query))
            {
                return query;
            }

            var target = string.IsNullOrEmpty(targetClassName) ? "SMS_R_System" : targetClassName;
            var condition = $"{target}.ResourceId in (select ResourceID from SMS_FullCollectionMembership where CollectionID = \"{collectionId.Replace("\"", "")}\")";
            var whereIndex = query.IndexOf(" where ", StringComparison.OrdinalIgnoreCase);
            return whereIndex < 0
                ? $"{query} where {condition}"
                : $"{query.Substring(0, whereIndex)} where {condition} and ({query.Substring(whereIndex + " where ".Length)})";
        }

        /// <summary>
        /// The collections of a type held by a folder; root (0) holds those in no folder.
        /// </summary>
        public static IList<Collection> CollectionsInFolder(IEnumerable<Collection> collections, IEnumerable<SMS_ObjectContainerItem> containerItems, uint containerNodeId, uint objectType)
        {
            var items = containerItems.Where(i => i.ObjectType == objectType).ToList();
            var inFolder = new HashSet<string>(items.Where(i => i.ContainerNodeID == containerNodeId).Select(i => i.InstanceKey), StringComparer.OrdinalIgnoreCase);
            var inAnyFolder = new HashSet<string>(items.Select(i => i.InstanceKey), StringComparer.OrdinalIgnoreCase);

            return collections
                .Where(c => containerNodeId == 0 ? !inAnyFolder.Contains(c.ID) : inFolder.Contains(c.ID))
                .OrderBy(c => c.Name)
                .ToList();
        }

        /// <summary>
        /// One table row per result, one column per property.
        /// </summary>
        public static DataTable ToDataTable(IEnumerable<SMSQueryResult> results)
        {
            var table = new DataTable();
            foreach (var result in results ?? Enumerable.Empty<SMSQueryResult>())
            {
                foreach (var key in result.Result.Keys.Where(k => !table.Columns.Contains(k)))
                {
                    table.Columns.Add(key, typeof(string));
                }

                var row = table.NewRow();
                foreach (var pair in result.Result)
                {
                    row[pair.Key] = pair.Value;
                }

                table.Rows.Add(row);
            }

            return table;
        }
    }
}
