/*
 * Reads typed options through an options monitor and persists changes by rewriting one named
 * section of an appsettings.json file under the user's roaming application data folder. Update
 * loads that file, binds the section, runs the caller's changes on it, writes the whole document
 * back, and then reloads the configuration root.
 */
using System;
using System.IO;
using System.Text.Json;
using System.Text.Json.Nodes;
using Microsoft.AspNetCore.Hosting;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.Options;

namespace Obvilix.Core.ConsoleExtension
{
    public class WritableOptions<T> : IWritableOptions<T> where T : class, new()
    {
        private readonly IHostingEnvironment _environment;
        private readonly IOptionsMonitor<T> _options;
        private readonly IConfigurationRoot _configuration;
        private readonly string _sectionName;

        public WritableOptions(
            IOptionsMonitor<T> options,
            IConfigurationRoot configuration,
            string sectionName)
        {
            _options = options;
            _configuration = configuration;
            _sectionName = sectionName;
        }

        public T Value => _options.CurrentValue;
        public T Get(string name) => _options.Get(name);

        public void Update(Action<T> applyChanges)
        {
            var appDataPath = Path.Combine(
                Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
                "Obvilix Software", "Console Extension", "appsettings.json");

            JsonNode? root = null;
            T? currentSection = null;

            if (File.Exists(appDataPath))
            {
                root = JsonNode.Parse(File.ReadAllText(appDataPath));

                try
                {
                    // A missing section, a section that is not a JSON object, or one that fails to
                    // bind is caught here and replaced below by a fresh new T(), which drops its
                    // old content on save.
                    var sectionNode = root?[_sectionName]?.AsObject();
                    currentSection = JsonSerializer.Deserialize<T>(sectionNode);
                }
                catch
                {
                    currentSection = null;
                }
            }
            else
            {
                Directory.CreateDirectory(Path.GetDirectoryName(appDataPath)!);
                root = JsonNode.Parse("{}");
            }

            currentSection ??= new T();
            applyChanges(currentSection);

            // Only this section is replaced; other top-level properties of the file are kept.
            root[_sectionName] = JsonSerializer.SerializeToNode(currentSection);

            var options = new JsonSerializerOptions { WriteIndented = true };
            File.WriteAllText(appDataPath, root.ToJsonString(options));

            // Reload asks the configuration providers to re-read their sources, so later reads of
            // Value can pick up the new settings.
            _configuration.Reload();
        }
    }
}
