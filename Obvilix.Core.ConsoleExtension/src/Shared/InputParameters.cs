/*
 * Carries site, plugin and description values plus a list of parameter dictionaries, and converts
 * them to and from text. Serialize writes DataContract XML to a file and Deserialize reads that
 * same XML format back from a string. Both use the caller's known types when given and the
 * contingent list otherwise. DeserializeJson is a separate path: it reads JSON with
 * case-insensitive property names and always returns a non-null Parameters list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.Serialization;
using System.Text.Json;
using System.Xml;

namespace Obvilix.Core.ConsoleExtension.Shared
{
    /// <summary>
    /// Parameters is declared through interfaces, so the concrete dictionary type is registered
    /// here and the serializer can handle the entries without a caller listing it.
    /// </summary>
    [KnownType(typeof(Dictionary<string, object>))]
    public class InputParameters
    {
        /// <summary>
        /// Default extra known types when the caller passes none; a caller's list replaces these
        /// rather than adding to them, so it must repeat any of them it still needs.
        /// </summary>
        private static List<Type> ContingentKnownTypes = new List<Type>()
        {
            typeof(string[]),
            typeof(Dictionary<string, string>),
        };

        public string SiteCode { get; set; }

        public string SiteServer { get; set; }

        public string Description { get; set; }

        public string PluginMetadata { get; set; }

        public string ActionDisplayName { get; set; }

        public Guid? PluginGuid { get; set; }

        public Guid? FirstRunContinueLaunchPlugin { get; set; }

        /// <summary>
        /// Starts as an empty list so callers can add entries without a null check.
        /// </summary>
        public IList<IDictionary<string, object>> Parameters { get; set; } = new List<IDictionary<string, object>>();

        public void Serialize(string fileName, IEnumerable<Type> knownTypes = null)
        {
            // FileMode.Create replaces any existing file, so a shorter payload leaves no trailing
            // bytes from an earlier one.
            using (FileStream writer = new FileStream(fileName, FileMode.Create))
            {
                DataContractSerializer serializer = null;

                if (knownTypes != null)
                {
                    serializer = new DataContractSerializer(this.GetType(), knownTypes);
                }
                else
                {
                    serializer = new DataContractSerializer(this.GetType(), ContingentKnownTypes);
                }

                serializer.WriteObject(writer, this);
            }
        }

        public static InputParameters Deserialize(string xml, IEnumerable<Type> knownTypes = null)
        {
            // Null or empty input returns null instead of throwing; whitespace-only text is not
            // caught here and goes on to the XML reader.
            if (!string.IsNullOrEmpty(xml))
            {
                using (var reader = new StringReader(xml))
                {
                    using (var reader2 = XmlReader.Create(reader))
                    {
                        DataContractSerializer serializer = null;

                        if (knownTypes != null)
                        {
                            serializer = new DataContractSerializer(typeof(InputParameters), knownTypes);
                        }
                        else
                        {
                            serializer = new DataContractSerializer(typeof(InputParameters), ContingentKnownTypes);
                        }

                        // Passing false for verifyObjectName skips the root element name check, so
                        // XML whose root element has another name is still read as
                        // InputParameters.
                        return (InputParameters)serializer.ReadObject(reader2, false);
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Deserialize JSON to InputParameters
        /// </summary>
        public static InputParameters DeserializeJson(string json, IEnumerable<Type> knownTypes = null)
        {
            // Unlike Deserialize, whitespace-only text also returns null here.
            if (string.IsNullOrWhiteSpace(json))
            {
                return null;
            }

            JsonSerializerOptions options = new JsonSerializerOptions
            {
                PropertyNameCaseInsensitive = true
            };

            // The JSON literal null deserializes to null, which falls back to an empty instance so
            // the caller still gets an object.
            InputParameters inputParameters = JsonSerializer.Deserialize<InputParameters>(json, options) ?? new InputParameters();
            // Copies the list into a fresh List and turns a missing or null Parameters into an
            // empty one; values inside the dictionaries arrive as JsonElement because their
            // declared type is object.
            inputParameters.Parameters = new List<IDictionary<string, object>>(inputParameters.Parameters ?? Array.Empty<IDictionary<string, object>>());

            return inputParameters;
        }
    }
}
