/*
 * Runs one GenericJob for an AsyncJob parent and streams its results to the parent's progress
 * callback. AsyncSchedulerInternal.RunJob stores the task from Run in Task, then hands the child
 * to the parent's StartChild, and the parent awaits that task before it finishes. Run enumerates
 * the job's async delegate and passes this object as the callback, so the delegate can also push
 * results through either Invoke overload. Each result is wrapped in an envelope, or reused if it
 * already is one, and stamped with the parent's current total and sequence index. Cancellation and
 * exceptions become failure envelopes instead of being thrown.
 */
namespace Obvilix.Core.Plugins.Base.Services.Scheduler.Async;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

using Abstractions;

using DataStructures;

using Microsoft.Extensions.Logging;

/// <summary>
/// A child job that can be executed by the scheduler
/// </summary>
internal class ChildJob : IGenericCallback
{
    private readonly ILogger _logger;
    private readonly GenericJob _job;
    /// <summary>
    /// Captured from the parent's token source at construction, so a CancelAction on the parent
    /// reaches every child created for it.
    /// </summary>
    private CancellationToken _token;

    public ChildJob(AsyncJob parent, Dictionary<string, object> parameters, GenericJob job, ILogger logger)
    {
        Parent = parent;
        Parameters = parameters;
        _job = job;
        _token = parent.CancellationToken.Token;
        _logger = logger;
    }

    public AsyncJob Parent { get; private set; }
    public Task Task { get; set; }
    public Dictionary<string, object> Parameters { get; }

    public async Task Run()
    {
        _logger?.LogDebug("Run() - Start");
        try
        {
            // Cancellation is checked once, before the delegate starts. A child whose parent was
            // already cancelled reports a single failure envelope and returns without running the
            // delegate.
            _token.ThrowIfCancellationRequested();
        }
        catch (OperationCanceledException cancelException)
        {
            ObvilixResult cancelledResult = ObvilixResult.Failure(cancelException, cancelException.Message);
            Parent.AddToTotal(1, true);
            ObvilixResultEnvelope cancelResult = new()
            {
                InputParameters = Parameters, Result = cancelledResult, Total = Parent.GetTotal(), Index = Parent.GetCurrentResultSequenceIndex()
            };
            await ReportProgress(cancelResult);
            return;
        }


        try
        {
            await foreach (ObvilixResult scriptOutput in _job.Delegate(_job.Parameters, this).ConfigureAwait(false))
            {
                ObvilixResultEnvelope newEnvelope;
                // An envelope yielded by the delegate is reused as it is, with only its Total and
                // Index overwritten, so the delegate's own object is changed in place.
                if (scriptOutput.Result is ObvilixResultEnvelope envelope)
                {
                    envelope.Total = Parent.GetTotal();
                    envelope.Index = Parent.GetCurrentResultSequenceIndex();
                    newEnvelope = envelope;
                }
                else
                {
                    // When the parameters contain ObvilixAction, a successful result that carries
                    // no value is skipped: nothing is reported and the parent's total is not
                    // advanced.
                    if (Parameters.ContainsKey("ObvilixAction") && scriptOutput.Result == null && scriptOutput.IsSuccessful)
                    {
                        _logger.LogDebug("Filtering out result for RunObvilixAction");
                        continue;
                    }
                    newEnvelope = new()
                    {
                        InputParameters = Parameters, Result = scriptOutput, Total = Parent.GetTotal(), Index = Parent.GetCurrentResultSequenceIndex()
                    };
                }
                await ReportProgress(newEnvelope);
                // The parent's total advances only after the callback has received this envelope,
                // so the Total stamped on it was read before its own increment.
                Parent.AddToTotal(1);
            }

            _logger?.LogDebug("reportProgress() - Complete");
        }
        catch (ObvilixException e)
        {
            _logger?.LogDebug(e, "Run()");
            ObvilixResult failResult = ObvilixResult.Failure(e, e.Message);
            failResult.ErrorUrl = e.DocumentationURL;
            Parent.AddToTotal(1, true);
            ObvilixResultEnvelope exceptionResult = new()
            {
                InputParameters = Parameters, Result = failResult, Total = Parent.GetTotal(), Index = Parent.GetCurrentResultSequenceIndex()
            };
            await ReportProgress(exceptionResult);
        }
        catch (Exception e)
        {
            _logger?.LogDebug(e, "Run()");
            // An exception that wraps an ObvilixException keeps the outer exception in the failure
            // but takes the inner one's message and documentation URL.
            if (e.InnerException is ObvilixException rex)
            {
                ObvilixResult failResult = ObvilixResult.Failure(e, rex.Message);
                failResult.ErrorUrl = rex.DocumentationURL;
                ObvilixResultEnvelope exceptionResult = new()
                {
                    InputParameters = Parameters, Result = failResult, Total = Parent.GetTotal(), Index = Parent.GetCurrentResultSequenceIndex()
                };
                await ReportProgress(exceptionResult);
            }
            else
            {
                ObvilixResult failResult = ObvilixResult.Failure(e);
                ObvilixResultEnvelope exceptionResult = new()
                {
                    InputParameters = Parameters, Result = failResult, Total = Parent.GetTotal(), Index = Parent.GetCurrentResultSequenceIndex()
                };
                await ReportProgress(exceptionResult);
            }
        }
    }

    /// <summary>
    /// Each result that is not already an envelope is wrapped with this child's input parameters,
    /// and the parent's total advances once per result.
    /// </summary>
    public async Task Invoke(IEnumerable<ObvilixResult> list)
    {
        foreach (ObvilixResult obvilixResult in list)
        {
            if (obvilixResult.Result is ObvilixResultEnvelope)
            {
                ObvilixResultEnvelope innerResult = obvilixResult.Result as ObvilixResultEnvelope;
                innerResult.Total = Parent.GetTotal();
                innerResult.Index = Parent.GetCurrentResultSequenceIndex();
                await ReportProgress(innerResult);
            }
            else
            {
                ObvilixResultEnvelope obvilixResultEnvelope = new()
                {
                    InputParameters = Parameters, Result = obvilixResult, Total = Parent.GetTotal(), Index = Parent.GetCurrentResultSequenceIndex()
                };
                await ReportProgress(obvilixResultEnvelope);
            }
            Parent.AddToTotal(1);
        }
    }

    /// <summary>
    /// Unlike the other overload, envelopes are not counted one at a time: the total advances by
    /// the list's count only after all of them have been reported.
    /// </summary>
    public async Task Invoke(IEnumerable<ObvilixResultEnvelope> list)
    {
        foreach (ObvilixResultEnvelope obvilixResultEnvelope in list)
        {
            obvilixResultEnvelope.Total = Parent.GetTotal();
            obvilixResultEnvelope.Index = Parent.GetCurrentResultSequenceIndex();
            await ReportProgress(obvilixResultEnvelope);
        }
        Parent.AddToTotal(list.Count());
    }

    private async Task ReportProgress(ObvilixResultEnvelope result)
    {
        // The JSON serialization runs only when trace logging is enabled, which keeps its cost off
        // the normal path.
        if (_logger.IsEnabled(LogLevel.Trace))
        {
            _logger.LogTrace("{JobId} - Invoking progress callback for result: {Result}", Parent.JobID, JsonSerializer.Serialize(result));

        }
        ActionProgressEventArgs args = new() { DataStreamed = result, JobId = Parent.JobID };
        // Without a progress callback, the envelope goes no further than the optional trace log.
        if (Parent.ProgressCallback is not null)
        {
            await Parent.ProgressCallback.Invoke(args).ConfigureAwait(false);
        }
    }

    /// <summary>
    /// This is a noop required by <see cref="IGenericCallback"/>.
    /// </summary>
    public void Yield()
    {

    }
}
