/*
 * Carries menu type, tool ID and tool metadata as a base64 string of UTF-8 JSON. Try wrappers turn
 * any encoding or parsing exception into a false result.
 */
using System;
using System.Text;
using Obvilix.Core.ConsoleExtension.Menu;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Obvilix.Core.ConsoleExtension.XML
{
    internal class ConsoleMetadata
    {
        /// <summary>
        /// The properties are get-only, so the JSON deserializer builds instances through this
        /// constructor and matches parameters to properties by name.
        /// </summary>
        [JsonConstructor]
        public ConsoleMetadata(MenuType? menuType, Guid? toolId, string? toolMetadata)
        {
            MenuType = menuType;
            ToolId = toolId;
            ToolMetadata = toolMetadata;
        }

        public MenuType? MenuType { get; }
        public Guid? ToolId { get; }
        public string? ToolMetadata { get; }

        // Deserialize from the base64-encoded string
        public static ConsoleMetadata Deserialize(string? consoleMetadata)
        {
            // Null input throws here, and invalid base64 or JSON throws below, while the JSON
            // literal null yields a null result.
            var decodedBytes = Convert.FromBase64String(consoleMetadata);
            var decodedJson = Encoding.UTF8.GetString(decodedBytes);
            return JsonSerializer.Deserialize<ConsoleMetadata>(decodedJson);
        }

        // Serialize to a base64-encoded string
        public string Serialize()
        {
            var json = JsonSerializer.Serialize(this);
            var bytes = Encoding.UTF8.GetBytes(json);
            return Convert.ToBase64String(bytes);
        }

        public static bool TryDeserialize(out ConsoleMetadata? result, string? consoleMetadata)
        {
            try
            {
                // A payload of JSON null still returns true with a null result, so callers must
                // check the result as well.
                result = Deserialize(consoleMetadata);
                return true;
            }
            catch
            {
                result = null;
                return false;
            }
        }

        public bool TrySerialize(out string? result)
        {
            try
            {
                result = Serialize();
                return true;
            }
            catch
            {
                result = null;
                return false;
            }
        }
    }
}
