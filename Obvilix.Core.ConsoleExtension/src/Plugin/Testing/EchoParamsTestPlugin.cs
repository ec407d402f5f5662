/*
 * Test plugin that echoes its input parameters: it serializes them to indented JSON, logs the text
 * at debug level and shows it in a message box. Its id is a fixed static Guid, and the permission
 * check always grants access. An exception inside the try is caught, logged and shown by its
 * message, so it does not fault the returned task.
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
    class EchoParamsTestPlugin : IPlugin
    {
        private readonly IMessageBoxService _messageBox;
        private readonly ILogger<EchoParamsTestPlugin> _logger;
        /// <summary>
        /// Indentation keeps the echoed JSON readable in the message box.
        /// </summary>
        private readonly JsonSerializerOptions _jsonOptions = new JsonSerializerOptions { WriteIndented = true };

        public string DisplayName { get; } = "Echo Params Test";

        public static Guid Id { get; } = Guid.Parse("33608b6a-a323-42e4-89b7-89b4ce2f2384");

        public EchoParamsTestPlugin(IMessageBoxService messageBox, ILogger<EchoParamsTestPlugin> logger)
        {
            _messageBox = messageBox;
            _logger = logger;
        }

        public Task Execute(InputParameters parameters)
        {
            if (parameters == null)
            {
                // Only a notice; execution continues and the serializer then produces the text
                // "null".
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
                _logger.LogError(ex, "Error while echoing params.");
                _messageBox.Show(ex.Message, "Error in Echo Plugin", true);
            }

            // Everything runs synchronously, so a completed task is returned.
            return Task.CompletedTask;
        }

        public Task<bool> UserHasPermission()
        {
            return Task.FromResult(true);
        }
    }
}
