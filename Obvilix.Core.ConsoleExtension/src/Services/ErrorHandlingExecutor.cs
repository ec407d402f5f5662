/*
 * Runs an async action and reports success as true; any exception is logged and shown to the user
 * in a message box on the UI dispatcher, and false is returned. Connection failures
 * (HttpRequestException), malformed server addresses (UriFormatException) and all other exceptions
 * each get their own text. The catch clauses are ordered from specific to general, so the last one
 * only sees what the first two do not match. The executor argument is only forwarded to
 * RctMessageBox.Show.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obvilix.Core.ConsoleExtension.Shared.UI.ObvilixMessageBox;

namespace Obvilix.Core.ConsoleExtension.Services;

internal class ErrorHandlingExecutor : IErrorHandlingExecutor
{
    private readonly IUiDispatcher _uiDispatcher;
    private readonly ILogger<ErrorHandlingExecutor> _logger;

    public ErrorHandlingExecutor(IUiDispatcher uiDispatcher, ILogger<ErrorHandlingExecutor> logger)
    {
        _uiDispatcher = uiDispatcher;
        _logger = logger;
    }

    public async Task<bool> ExecuteAsync(Func<Task> action, IPluginExecutor executor)
    {
        try
        {
            await action();
            return true;
        }
        catch (System.Net.Http.HttpRequestException ex)
        {
            _logger.LogError(ex, "ExecuteAsync()");
            // The loop walks to the deepest inner exception, so the dialog shows the underlying
            // cause rather than the outer wrapper's text.
            Exception inner = ex;
            while (inner.InnerException != null)
            {
                inner = inner.InnerException;
            }
            await _uiDispatcher.InvokeAsync(() =>
                RctMessageBox.Show($"Failed to connect to the Obvilix Management Server. The Obvilix Console Extension tools will be unavailable until the connection issue is resolved and the console is restarted.{Environment.NewLine}{Environment.NewLine}{inner.Message}", "Failed to connect to Obvilix server", executor)
            );
        }
        catch (UriFormatException ex)
        {
            _logger.LogError(ex, "ExecuteAsync()");
            await _uiDispatcher.InvokeAsync(() =>
                RctMessageBox.Show($"The Obvilix Management Server specified is invalid. The Obvilix Console Extension tools will be unavailable until the connection issue is resolved and the console is restarted.{Environment.NewLine}{Environment.NewLine}{ex.Message}", "Failed to connect to Obvilix server", executor)
            );
        }
        catch (Exception ex)
        {
            _logger.LogError(ex, "ExecuteAsync()");
            await _uiDispatcher.InvokeAsync(() =>
                RctMessageBox.Show($"Failed to perform the requested action. Please check the application logs for more information.{Environment.NewLine}{Environment.NewLine}{ex.Message}", "Error", executor)
            );
        }

        // Reached only through one of the catch blocks; an exception thrown while showing the
        // dialog itself propagates to the caller instead.
        return false;
    }
}
