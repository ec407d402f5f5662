using MessagePack;
using Microsoft.Extensions.Configuration;
using Microsoft.Extensions.DependencyInjection;
using Newtonsoft.Json;
using Obvilix.Analytics;
using Obvilix.Core.Plugins.Base;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.Base.Exceptions;
using Obvilix.Core.Plugins.Base.Services.Actions;
using Obvilix.Core.Agent.DependencyInjection;
using Obvilix.Core.DataStructures;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using IServiceCollection = Microsoft.Extensions.DependencyInjection.IServiceCollection;
using Serilog;
using Serilog.Core;
using System.IO;

namespace Obvilix.Core.Agent.WmiInterOp
{
    /// <summary>
    /// Provides interoperability methods for running Obvilix actions via WMI.
    /// </summary>
    public static class WmiInterOp
    {
        /// <summary>
        /// A concurrent dictionary to store job results, keyed by job ID.
        /// </summary>
        private static readonly ConcurrentDictionary<Guid, WmiProviderActionResult> _jobResults = new ConcurrentDictionary<Guid, WmiProviderActionResult>();

        /// <summary>
        /// The Obvilix action runner service.
        /// </summary>
        private static readonly IObvilixActionRunner _server;

        /// <summary>
        /// The Obvilix action service.
        /// </summary>
        private static readonly IObvilixActionService _actionService;

        /// <summary>
        /// The MessagePack serializer options.
        /// </summary>
        private static readonly MessagePackSerializerOptions _messagePackOptions = MessagePackSerializerOptions.Standard.WithResolver(MessagePack.Resolvers.TypelessContractlessStandardResolver.Instance)
            .WithAllowAssemblyVersionMismatch(true);

        /// <summary>
        /// The MessagePack serializer options used to read input parameters supplied by callers.
        /// </summary>
        private static readonly MessagePackSerializerOptions _inputMessagePackOptions = MessagePackSerializerOptions.Standard.WithResolver(MessagePack.Resolvers.ContractlessStandardResolver.Instance)
            .WithSecurity(MessagePackSecurity.UntrustedData);

        /// <summary>
        /// Initializes static members of the <see cref="WmiInterOp"/> class.
        /// </summary>
        static WmiInterOp()
        {
            // Runs once per process. The runner and action service are shared by every call and
            // every job.
            var services = new ServiceCollection();
            ConfigureServices(services);
            var serviceProvider = services.BuildServiceProvider();
            _server = serviceProvider.GetRequiredService<IObvilixActionRunner>();
            _actionService = serviceProvider.GetRequiredService<IObvilixActionService>();
        }

        /// <summary>
        /// Configures the dependency injection services.
        /// </summary>
        /// <param name="services">The service collection to configure.</param>
        static void ConfigureServices(IServiceCollection services)
        {
            Log.Debug(MethodBase.GetCurrentMethod().Name + "() - Start.");
            {
                services.AddOfflineObvilixAgentCore();
            }
            Log.Debug(MethodBase.GetCurrentMethod().Name + "() - End.");
        }

        /// <summary>
        /// Runs a Obvilix action using MessagePack serialization.
        /// </summary>
        /// <param name="PluginName">The name of the plugin.</param>
        /// <param name="ActionName">The name of the action.</param>
        /// <param name="InputParameters">The input parameters serialized as a base64 string.</param>
        /// <param name="Results">The output parameter to store serialized base64 results.</param>
        public static void RunActionMessagePack(string PluginName, string ActionName, string InputParameters, out string Results)
        {
            RequestUpdateResult completeResult = new RequestUpdateResult();
            Dictionary<string, object> parameters = new Dictionary<string, object>();

            try
            {
                AnalyticsClient.Current?.TrackEvent("RunActionMessagePack", $"{PluginName}:{ActionName}");
                {

                    ObvilixPluginAction action = GetAction(PluginName, ActionName);

                    if (action == null)
                    {
                        throw new ArgumentException("Invalid plugin or action specified");
                    }

                    // Actions that do not opt in to direct execution are refused before any input
                    // is parsed.
                    if (!action.AllowDirectExecution)
                    {
                        throw new ArgumentException("Action does not allow direct execution");
                    }

                    // The input is base64 of a MessagePack map, read with the contractless
                    // resolver under the UntrustedData security setting. A bad string throws, and
                    // the error reaches the caller as a failure envelope.
                    parameters = MessagePackSerializer.Deserialize<Dictionary<string, object>>(new MemoryStream(Convert.FromBase64String(InputParameters)),
                        _inputMessagePackOptions);

                    Guid? jobId = null;

                    using (SemaphoreSlim semaphore = new SemaphoreSlim(0, 1))
                    {
                        // Blocks on the task until the runner hands back a job ID. Results stream
                        // in through ActionProgress, and completion comes through the callback.
                        jobId = _server.RunAction(PluginName, ActionName, new List<Dictionary<string, object>>
                        {
                            parameters
                        }, ActionProgress, async (completeEvent) =>
                        {
                            await ActionComplete(completeEvent);
                            semaphore.Release();
                        }).Result;

                        // With no job ID, the completion callback can never release the semaphore.
                        // The method therefore returns a completed failure reply instead of
                        // waiting.
                        if (!jobId.HasValue)
                        {
                            completeResult.Results.Add(new ObvilixResultEnvelope()
                            {
                                Result = ObvilixResult.Failure("Null job ID returned"),
                                InputParameters = parameters
                            });
                            completeResult.Complete = true;
                            var output1 = MessagePackSerializer.Serialize(completeResult, _messagePackOptions);
                            Results = Convert.ToBase64String(output1);
                            return;
                        }

                        // Blocks until the completion callback has run ActionComplete and released
                        // the semaphore, so Complete is already set on the job entry before its
                        // results are read below.
                        semaphore.Wait();

                        GetResultsMessagePack(jobId.Value.ToString(), out Results);
                    }
                }


            }
            catch (Exception ex)
            {
                // Any exception, including a rejected plugin or action, becomes a completed reply
                // with one failure envelope, so the caller always gets a base64 MessagePack
                // result.
                completeResult.Results.Add(new ObvilixResultEnvelope()
                {
                    Result = ObvilixResult.Failure(ex),
                    InputParameters = parameters
                });
                completeResult.Complete = true;
                var output = MessagePackSerializer.Serialize(completeResult, _messagePackOptions);
                Results = Convert.ToBase64String(output);
            }
        }

        /// <summary>
        /// Retrieves the results of a Obvilix action as a MessagePack serialized base64 string.
        /// </summary>
        /// <param name="JobID">The job ID of the action.</param>
        /// <param name="Results">The output parameter to store serialized base64 results.</param>
        public static void GetResultsMessagePack(string JobID, out string Results)
        {
            try
            {
                Guid jobGuid = Guid.Parse(JobID);

                // An unknown ID gets an incomplete, empty reply, which is the same as a job that
                // has not yet streamed any result.
                if (!_jobResults.ContainsKey(jobGuid))
                {
                    var output = MessagePackSerializer.Serialize(new RequestUpdateResult()
                    {
                        Complete = false,
                        Results = new List<ObvilixResultEnvelope>(),
                        TotalResults = 0,
                        JobID = jobGuid
                    }, _messagePackOptions);
                    Results = Convert.ToBase64String(output);
                    return;
                }


                const int maxSizeBytes = 20 * 1024; // 20 KB
                int currentSize = 0;

                List<ObvilixResultEnvelope> list = new List<ObvilixResultEnvelope>();
                ObvilixResultEnvelope env = null;
                while (_jobResults[jobGuid].Results.TryDequeue(out env))
                {
                    byte[] data = MessagePackSerializer.Serialize(env, _messagePackOptions);

                    // A batch stays at or under maxSizeBytes of serialized envelopes. The only
                    // exception is a single envelope that is larger on its own, which is chunked
                    // instead.
                    if (currentSize + data.Count() > maxSizeBytes)
                    {
                        if (list.Count() > 0)
                        {
                            // The envelope would push this batch over 20 KB, so it goes back into
                            // the queue for a later call. Enqueue appends it at the tail, so it is
                            // returned after any envelopes still waiting.
                            _jobResults[jobGuid].Results.Enqueue(env);
                            break;
                        }
                        else
                        {
                            // Splits one envelope too large for a single reply into fixed-size
                            // pieces that share a ResultID. For example, a 50,000-byte envelope
                            // gives 50000 / 20480 + 1 = 3 chunks of 20,480, 20,480 and 9,040
                            // bytes.
                            int chunks = data.Length / maxSizeBytes + 1;
                            Guid resultId = Guid.NewGuid();
                            for (int i = 0; i < chunks; i++)
                            {
                                int offset = i * maxSizeBytes;
                                PartialObvilixResult partial = new PartialObvilixResult()
                                {
                                    Count = chunks,
                                    Data = data.Skip(offset).Take(maxSizeBytes).ToArray(),
                                    Index = i,
                                    ResultID = resultId
                                };
                                // The dequeued envelope now lives only as chunks in
                                // PartialResults; it is not put back into Results.
                                _jobResults[jobGuid].PartialResults.Enqueue(partial);
                            }

                            break;
                        }
                    }

                    currentSize += data.Count();
                    list.Add(env);
                }


                var requestUpdateResult = new RequestUpdateResult()
                {
                    Complete = _jobResults[jobGuid].ResultsComplete,
                    TotalResults = _jobResults[jobGuid].Results.Count + list.Count,
                    JobID = jobGuid
                };

                if (list.Count > 0)
                {
                    requestUpdateResult.Results = list;
                }
                else
                {
                    // Partial chunks are sent only in a reply that carries no whole envelopes, and
                    // at most one chunk goes out per call. Callers poll until ResultsComplete is
                    // true to receive every piece.
                    PartialObvilixResult partialResult = null;
                    while (partialResult == null && _jobResults[jobGuid].PartialResults.Count > 0)
                    {
                        _jobResults[jobGuid].PartialResults.TryDequeue(out partialResult);
                    }

                    requestUpdateResult.PartialResult = partialResult;
                }

                var output1 = MessagePackSerializer.Serialize(requestUpdateResult, _messagePackOptions);
                Results = Convert.ToBase64String(output1);
            }
            catch (Exception ex)
            {
                // On error, the exception text is returned as-is instead of base64, so callers
                // must tolerate a non-decodable value.
                Results = ex.ToString();
            }
        }

        /// <summary>
        /// Runs a Obvilix action using JSON serialization.
        /// </summary>
        /// <param name="PluginName">The name of the plugin.</param>
        /// <param name="ActionName">The name of the action.</param>
        /// <param name="InputParameters">The input parameters serialized as a JSON string.</param>
        /// <param name="JobID">The output parameter to store the job ID.</param>
        public static void RunActionJson(string PluginName, string ActionName, string InputParameters, out string JobID)
        {
            try
            {
                AnalyticsClient.Current?.TrackEvent("RunActionJson", $"{PluginName}:{ActionName}");

                ObvilixPluginAction action = GetAction(PluginName, ActionName);

                if (action == null)
                {
                    throw new ArgumentException("Invalid plugin or action specified");
                }

                if (!action.AllowDirectExecution)
                {
                    throw new ArgumentException("Action does not allow direct execution");
                }

                List<Dictionary<string, object>> parameters = JsonParser.ParseInputParameters(InputParameters, action);

                Guid? jobId = null;

                jobId = _server.RunAction(PluginName, ActionName, parameters, ActionProgress, ActionComplete).Result;

                // When the runner returns no ID, JobID is null.
                JobID = jobId != null ? jobId.ToString() : null;
            }
            catch (InvalidLicenseException)
            {
                // A license exception is rethrown to the caller. Every other exception is returned
                // as text in the JobID out value.
                throw;
            }
            catch (Exception ex)
            {
                JobID = ex.ToString();
            }
        }

        /// <summary>
        /// Retrieves the results of a Obvilix action as a JSON serialized string.
        /// </summary>
        /// <param name="JobID">The job ID of the action.</param>
        /// <param name="Results">The output parameter to store JSON results.</param>
        public static void GetResultsJson(string JobID, out string Results)
        {
            Guid jobGuid = Guid.Parse(JobID);

            if (!_jobResults.ContainsKey(jobGuid))
            {
                var requestUpdateResult = new RequestUpdateResult()
                {
                    Complete = false,
                    Results = new List<ObvilixResultEnvelope>(),
                    TotalResults = 0,
                    JobID = jobGuid
                };
                Results = JsonConvert.SerializeObject(requestUpdateResult);
                return;
            }

            // This uses Complete rather than ResultsComplete, because every queued envelope is
            // drained in this same call.
            bool complete = _jobResults.ContainsKey(jobGuid) && _jobResults[jobGuid].Complete;

            List<ObvilixResultEnvelope> list = new List<ObvilixResultEnvelope>();
            ObvilixResultEnvelope env = null;
            while (_jobResults[jobGuid].Results.TryDequeue(out env))
            {
                list.Add(env);
            }

            var requestUpdateResult1 = new RequestUpdateResult()
            {
                Complete = complete,
                Results = list,
                TotalResults = _jobResults[jobGuid].Results.Count + list.Count,
                JobID = jobGuid
            };

            Results = JsonConvert.SerializeObject(requestUpdateResult1);
        }

        /// <summary>
        /// Retrieves a Obvilix plugin action based on the plugin name and action name.
        /// </summary>
        /// <param name="pluginName">The name of the plugin.</param>
        /// <param name="actionName">The name of the action.</param>
        /// <returns>The Obvilix plugin action.</returns>
        private static ObvilixPluginAction GetAction(string pluginName, string actionName)
        {
            // Plugin and action names match without regard to case. If several actions match, the
            // first one wins, and null means no match.
            return _actionService.GetActions().FirstOrDefault(x => x.PluginName.Equals(pluginName, StringComparison.OrdinalIgnoreCase) && x.Name.Equals(actionName, StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Handles the completion event of a Obvilix action.
        /// </summary>
        /// <param name="args">The event arguments.</param>
        /// <returns>A completed task.</returns>
        private static Task ActionComplete(ActionCompleteEventArgs args)
        {
            // ActionProgress normally creates the entry when the first result is streamed. If no
            // result was streamed, or the entry has expired, a new entry is created here.
            AddJobResult(args.JobId);

            WmiProviderActionResult entry;
            if (_jobResults.TryGetValue(args.JobId, out entry))
            {
                entry.Complete = true;
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// Handles the progress event of a Obvilix action.
        /// </summary>
        /// <param name="result">The event arguments containing the action progress.</param>
        /// <returns>A completed task.</returns>
        private static Task ActionProgress(ActionProgressEventArgs result)
        {
            AddJobResult(result.JobId);

            _jobResults[result.JobId].Results.Enqueue(result.DataStreamed);

            return Task.CompletedTask;
        }

        /// <summary>
        /// Creates the result entry of a job unless it exists.
        /// </summary>
        /// <param name="jobId">The job's ID.</param>
        private static void AddJobResult(Guid jobId)
        {
            // Several events for a new job can race here. Only the thread whose TryAdd
            // succeeds subscribes to expiry, so the handler is attached once. The loop ends as
            // soon as any thread's entry exists.
            while (!_jobResults.ContainsKey(jobId))
            {
                if (_jobResults.TryAdd(jobId, new WmiProviderActionResult(jobId, TimeSpan.FromMinutes(5))))
                {
                    _jobResults[jobId].ExpiredEvent += WmiInterOp_ExpiredEvent;
                }
            }
        }

        /// <summary>
        /// Handles the expiration event of a job result.
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private static void WmiInterOp_ExpiredEvent(object sender, WmiProviderActionResultExpiredEventArgs e)
        {
            Log.Debug("WmiInterOp_ExpiredEvent() - " + e.JobID.ToString());
            WmiProviderActionResult result = null;
            // Repeats until the key is gone. Only the call that actually removed the entry leaves
            // it in result for disposal.
            while (_jobResults.ContainsKey(e.JobID))
            {
                Log.Debug("WmiInterOp_ExpiredEvent() - Removing " + e.JobID.ToString());
                _jobResults.TryRemove(e.JobID, out result);
            }

            if (result != null)
            {
                Log.Debug("WmiInterOp_ExpiredEvent() - Disposing " + e.JobID.ToString());
                try
                {
                    // Stops the expiry timer. Any exception from disposal is ignored so the
                    // handler always returns.
                    result?.Dispose();
                }
                catch { }
            }
        }
    }

    /// <summary>
    /// Represents the result of a WMI provider action.
    /// </summary>
    public class WmiProviderActionResult : IDisposable
    {
        /// <summary>
        /// Timer to track result expiration.
        /// </summary>
        private System.Timers.Timer timer;

        /// <summary>
        /// Event triggered when the result expires.
        /// </summary>
        public event EventHandler<WmiProviderActionResultExpiredEventArgs> ExpiredEvent;

        /// <summary>
        /// A queue to store the results of the action.
        /// </summary>
        public ConcurrentQueue<ObvilixResultEnvelope> Results { get; private set; } = new ConcurrentQueue<ObvilixResultEnvelope>();

        /// <summary>
        /// A queue to store partial result envelopes.
        /// </summary>
        public ConcurrentQueue<PartialObvilixResult> PartialResults { get; private set; } = new ConcurrentQueue<PartialObvilixResult>();

        /// <summary>
        /// Initializes a new instance of the <see cref="WmiProviderActionResult"/> class.
        /// </summary>
        /// <param name="jobId">The job ID of the action.</param>
        /// <param name="timeSpan">The time span before the result expires.</param>
        public WmiProviderActionResult(Guid jobId, TimeSpan timeSpan)
        {
            // This is a one-shot timer started when the entry is created, that is, at the first
            // progress event. Expiry is measured from then, not from the last poll, so results not
            // fetched within the span are dropped.
            timer = new System.Timers.Timer(timeSpan.TotalMilliseconds);
            timer.Elapsed += OnTimedEvent;
            timer.AutoReset = false;
            timer.Enabled = true;

            JobID = jobId;
        }

        /// <summary>
        /// Gets the job ID of the action.
        /// </summary>
        public Guid JobID { get; private set; }

        /// <summary>
        /// Gets a value indicating whether the action is complete.
        /// </summary>
        public bool Complete { get; set; }

        /// <summary>
        /// Gets a value indicating whether the results are complete.
        /// </summary>
        public bool ResultsComplete
        {
            get
            {
                if (!Complete)
                {
                    return false;
                }

                // Both queues must be empty, so chunks still waiting keep the job reported as
                // incomplete.
                return Results.IsEmpty && PartialResults.IsEmpty;
            }
        }

        /// <summary>
        /// Gets or sets the expiration time of the result.
        /// </summary>
        public DateTime Expiration { get; set; }

        /// <summary>
        /// Disposes the resources used by the <see cref="WmiProviderActionResult"/> class.
        /// </summary>
        public void Dispose()
        {
            timer.Dispose();
        }

        /// <summary>
        /// Handles the timer elapsed event.
        /// </summary>
        /// <param name="source">The event source.</param>
        /// <param name="e">The event arguments.</param>
        private void OnTimedEvent(object source, System.Timers.ElapsedEventArgs e)
        {
            // This is raised on a timer thread, not on the caller's thread.
            ExpiredEvent?.Invoke(this, new WmiProviderActionResultExpiredEventArgs(JobID));
        }
    }

    /// <summary>
    /// Provides data for the WMI provider action result expiration event.
    /// </summary>
    public class WmiProviderActionResultExpiredEventArgs
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="WmiProviderActionResultExpiredEventArgs"/> class.
        /// </summary>
        /// <param name="jobId">The job ID of the action.</param>
        public WmiProviderActionResultExpiredEventArgs(Guid jobId)
        {
            this.JobID = jobId;
        }

        /// <summary>
        /// Gets or sets the job ID of the action.
        /// </summary>
        public Guid JobID { get; set; }
    }
}
