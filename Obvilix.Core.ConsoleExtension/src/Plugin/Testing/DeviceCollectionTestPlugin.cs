/*
 * Test plugin that shows its received input parameters as indented JSON in a message box and logs
 * them at debug level. Its behaviour matches the echo test plugin, and it logs through that
 * plugin's logger type and under its class name. Serialization errors are logged and shown rather
 * than rethrown, and the permission check always allows it.
 */
using System;
using System.Text.Json;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension;
using Obvilix.Core.ConsoleExtension.Shared;
using Obvilix.Core.ConsoleExtension.Shared.UI.ObvilixMessageBox;

namespace Obvilix.Core.ConsoleExtension.Plugin.Testing
{
    class DeviceCollectionTestPlugin : IPlugin
    {
        private readonly IMessageBoxService _messageBox;
        private readonly ILogger<EchoParamsTestPlugin> _logger;
        private readonly JsonSerializerOptions _jsonOptions = new JsonSerializerOptions { WriteIndented = true };

        public string DisplayName { get; } = "Device Collection Test Plugin";

        public static Guid Id { get; } = Guid.Parse("aab1f733-e58c-4623-8d3d-781e9c97c420");

        public DeviceCollectionTestPlugin(IMessageBoxService messageBox, ILogger<EchoParamsTestPlugin> logger)
        {
            _messageBox = messageBox;
            _logger = logger;
        }

        public Task Execute(InputParameters parameters)
        {
            // Null input only shows a notice; execution continues and serializes null to the JSON
            // text "null".
            if (parameters == null)
            {
                _messageBox.Show("Parameters are null.", "Null Parameters", true);
            }

            try
            {
                var jsonString = JsonSerializer.Serialize(parameters, _jsonOptions);
                _logger.LogDebug("{class} - Received the following params: {params}", nameof(EchoParamsTestPlugin), jsonString);
                _messageBox.Show(jsonString, "Received Parameters", true);
            }
            catch (Exception ex)
            {
                // Errors in serializing or showing are reported, not rethrown, so the returned
                // task still completes.
                _logger.LogError(ex, "Error while echoing params.");
                _messageBox.Show(ex.Message, "Error in Echo Plugin", true);
            }

            // All work runs synchronously, so an already completed task is returned.
            return Task.CompletedTask;
        }

        public Task<bool> UserHasPermission()
        {
            return Task.FromResult(true);
        }
    }
}
