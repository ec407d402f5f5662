/*
 * Runs a graph of plugin actions. It starts at the graph's start node, passes each node's action
 * to an action runner, waits for that action's results through callbacks, and turns each result
 * into a flattened output dictionary that feeds the neighbor nodes whose edge conditions pass.
 * RunBuilderAction runs the start node, then calls RunNodeNeighbors for each start result.
 * RunNodeNeighbors launches every eligible neighbor, waits for them in launch order, reports their
 * results through the caller's callback, and then recurses on each new result. A private job
 * object collects streamed results and holds a semaphore that the runner's completion callback
 * releases.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.Services;

/// <summary>
/// Service responsible for running <see cref="BuilderAction" /> graphs
/// </summary>
public class BuilderActionService : IBuilderActionService
{
	/// <summary>
	/// Starts plugin actions and delivers their progress and completion through the four callbacks
	/// passed to each RunAction call.
	/// </summary>
	private readonly IBuilderActionRunner _actionRunner;
	private readonly ILogger<BuilderActionService> _logger;

	public BuilderActionService(IBuilderActionRunner actionRunner, ILogger<BuilderActionService> logger)
	{
		_actionRunner = actionRunner;
		_logger       = logger;
	}

	/// <summary>
	/// Runs a graph <see cref="BuilderAction" />
	/// </summary>
	/// <param name="builderAction">Graph to run</param>
	/// <param name="inputParameters">Input parameters</param>
	/// <returns>Result of the run, holding the run id and any failure</returns>
	public async Task<ObvilixResult<BuilderActionResult>> RunBuilderAction(
		BuilderAction builderAction,
		Dictionary<string, object> inputParameters,
		IGenericCallback callback
	)
	{
		if (builderAction is null)
			throw new ArgumentNullException(nameof(builderAction));

		if (inputParameters is null)
			throw new ArgumentNullException(nameof(inputParameters));

		// A fresh id for each call, stamped on every job, output and result of this run so that
		// callback consumers can group them.
		var runId = Guid.NewGuid();
		var index = 0;
		var graph = builderAction.Graph;

		// Stays empty when the parameter named by ResultInputParameterName is missing or null; it
		// labels every result reported for this run.
		var displayName = "";
		if (inputParameters.TryGetValue(builderAction.ResultInputParameterName, out var val) && val != null)
			displayName = val.ToString();

		// Get ConnectionId from inputParameters for streaming
		string? connectionId = null;
		// Passed unchanged to every RunAction call in the graph, so every job in the run streams
		// to the same connection; it is null if the key is missing or its value is null.
		if (inputParameters.TryGetValue("ConnectionId", out var connId))
			connectionId = connId?.ToString();

		// Get RequesterJobId from inputParameters for grouping jobs
		string? requesterJobId = null;
		if (inputParameters.TryGetValue("RequesterJobId", out var reqJobId))
			requesterJobId = reqJobId?.ToString();

		_logger.LogDebug("RunGraph() - Calling RunNode on Graph.Start");
		try
		{
			// RunNode has already waited for the start job to finish before it yields, so each
			// start result drives its whole neighbor chain to the end before the next start result
			// is handled.
			await foreach (var results in RunNode(graph.Nodes[graph.Start.UniqueID.ToString()], inputParameters, callback, runId, connectionId, requesterJobId))
			{
				await RunNodeNeighbors(graph, graph.Nodes[graph.Start.UniqueID.ToString()], results, callback, runId, displayName, connectionId, requesterJobId);
				index++;
			}

			// Success here only means no exception escaped; node results with IsSuccessful false
			// do not change it and reach the caller only through the callback.
			return ObvilixResult<BuilderActionResult>.Success(
				new BuilderActionResult
				{
					Complete    = true,
					RunID       = runId,
					ShowResults = false,
					DisplayName = displayName
				});
		}
		catch (Exception e)
		{
			// Any exception from a node, the runner or the callback ends up here, wrapped as the
			// single entry in Results.
			return ObvilixResult<BuilderActionResult>.Failure(new BuilderActionResult
				{
					Complete    = true,
					RunID       = runId,
					ShowResults = true,
					DisplayName = displayName,
					Results     = new List<ObvilixResultEnvelope>(1) { new() { Result = ObvilixResult.Failure(e) } }
				},
				e,
				e.Message);
		}
	}

	/// <summary>
	/// Run's the given node and yields back results of the node
	/// </summary>
	/// <param name="node">Node to run</param>
	/// <param name="parameters">Parameters</param>
	/// <returns>Results of the node</returns>
	async IAsyncEnumerable<BuilderActionOutputParameters> RunNode(
		Node<GraphAction> node,
		Dictionary<string, object> parameters,
		IGenericCallback callback,
		Guid runId,
		string? connectionId = null,
		string? requesterJobId = null)
	{
		_logger.LogDebug("RunNode() - Running {Plugin} : {Action}", node.Value.Plugin, node.Value.Action);

		// Jobs only accept one input parameter dictionary
		var parameterDictionary = new Dictionary<string, object>() { { "InputParameters", parameters } };

		// Can get callbacks before we receive a response of the returned Job ID, don't want to lose those results as they might be important
		using var builderJob = new BuilderJob
		{
			NodeId = node.Value.UniqueID,
			RunId  = runId
		};

		// The returned job id is only logged here; results come back through builderJob's
		// callbacks, which may fire before this await returns.
		var jobId = await _actionRunner.RunAction(
			node.Value.Plugin,
			node.Value.Action,
			new List<Dictionary<string, object>>(1) { parameterDictionary },
			connectionId,
			requesterJobId,
			builderJob.ProgressCallback,
			builderJob.CompleteCallback,
			builderJob.ActionProgressCallback,
			builderJob.ActionCompleteCallback
		);

		_logger.LogDebug("RunNode() - JobID: {JobId}", jobId);

		// Blocks until either completion callback releases the job's semaphore.
		var results = await builderJob.GetResults();
		var success = true;
		foreach (var item in results)
		{
			// Success accumulates, so once one result fails, it and every later result of this
			// node are reported as failed. For example, results ok, fail, ok are reported as true,
			// false, false.
			success     &= item.Result.IsSuccessful;
			var newDict = new BuilderActionOutputParameters
			{
				Parameters = GetOutputParameters(item),
				NodeID     = node.Value.UniqueID,
				RunID      = runId
			};

			if (callback != null)
			{
				var tempResult = ObvilixResult.Success(newDict);
				tempResult.IsSuccessful = success;
				await callback.Invoke(new List<ObvilixResult>() { tempResult });
			}

			// Yielded after the callback, so the caller sees this node's report before any
			// neighbor runs.
			yield return newDict;
		}
	}

	/// <summary>
	/// Finds neighbors of the given node, executes their respective actions
	/// </summary>
	/// <param name="graph">Graph containing neighboring nodes</param>
	/// <param name="node">Node to search neighbors of</param>
	/// <param name="outputParameters">Parameters from current step</param>
	async Task RunNodeNeighbors(Graph<GraphAction> graph, Node<GraphAction> node, IChainedOutputParameters outputParameters, IGenericCallback callback, Guid runId, string displayName, string? connectionId = null, string? requesterJobId = null)
	{
		_logger.LogDebug("RunNodeNeighbors() - Start");
		if (node.Neighbors is null || node.Neighbors.Count == 0) // if no more neighbors, we are done with this chain, so return
		{
			_logger.LogDebug("RunNodeNeighbors() - No neighbors found, returning");
			return;
		}

		// Falls back to "Plugin:Action" when no display name is set, and is used in condition
		// error messages.
		var parentNodeName = string.IsNullOrEmpty(node.Value.DisplayName)
			? node.Value.Plugin + ":" + node.Value.Action
			: node.Value.DisplayName;

		// newResults gathers outputs from all neighbors; the recursion into them only starts after
		// every launched neighbor has been awaited and reported.
		IList<BuilderActionOutputParameters> newResults = new List<BuilderActionOutputParameters>();
		var                                  jobIds     = new List<JobData>();

		foreach (var item in node.Neighbors)
		{
			var neighborNode = graph.Nodes[item.Key];
			var nodeName     = string.IsNullOrEmpty(neighborNode.Value.DisplayName)
				? neighborNode.Value.Plugin + ":" + neighborNode.Value.Action
				: neighborNode.Value.DisplayName;

			_logger.LogDebug("RunNodeNeighbors() - Checking {NodeName}", nodeName);

			// The condition sees only this step's Parameters dictionary, not the earlier steps
			// linked through Previous.
			try
			{
				// Check predicate
				if (item.Value.Condition is not null && !item.Value.Condition.Evaluate(outputParameters.Parameters))
				{
					_logger.LogWarning("RunNodeNeighbors() - Condition evaluated to false, skipping {DisplayName}", graph.Nodes[item.Key].Value.DisplayName);
					continue;
				}
			}
			catch (Exception e)
			{
				// A throwing condition is reported as a failure with Complete set to false on the
				// parent node, and the break stops further neighbors from launching. Neighbors
				// launched before it are still awaited below.
				var errorMessage = "Failed to evaluate condition on node '" + parentNodeName + "' - " + e.Message;

				var resultEnvelope = new ObvilixResultEnvelope {
					Result = ObvilixResult.Failure(e, errorMessage)
				};

				var results = new BuilderActionResult
				{
					Complete    = false,
					RunID       = runId,
					ShowResults = true,
					DisplayName = displayName,
					Results     = new List<ObvilixResultEnvelope>(1) { resultEnvelope },
					NodeName    = parentNodeName,
					NodeID      = node.Value.UniqueID
				};

				if (callback is not null)
				{
					var tempResult = ObvilixResult.Failure(e, errorMessage);
					tempResult.Result = results;
					await callback.Invoke(new List<ObvilixResult>() { tempResult });
				}
				break;
			}

			// Edges flagged to trigger on the user interface are never run automatically here.
			if (item.Value.TriggerOnUserInterface)
			{
				_logger.LogWarning("RunNodeNeighbors() - Skipping {DisplayName} because it was set to trigger on user interface", graph.Nodes[item.Key].Value.DisplayName);
				continue;
			}

			var inputParameters = new Dictionary<string, object>();
			_logger.LogDebug("RunNodeNeighbors() - Assigning input parameters for {NodeName}", nodeName);
			foreach (var parameter in item.Value.InputParameters)
			{
				_logger.LogDebug("RunNodeNeighbors() - Checking input parameter {Name}", parameter.Name);
				// The provider receives the whole chained output; a parameter without a provider
				// is added with a null value.
				var value = parameter.ValueProvider?.GetValue(outputParameters);
				// String-typed parameters are converted with ToString, and a null value stays
				// null. Add throws if two parameters share a name.
				if (parameter.SanitizedType.ToType() == typeof(string))
					inputParameters.Add(parameter.Name, value?.ToString());
				else
					inputParameters.Add(parameter.Name, value);
			}

			// Create job
			_logger.LogDebug("RunNodeNeighbors() - Running action {NodeName}", nodeName);

			// Not in a using block, because its results are read in the loop below; it is disposed
			// there after GetResults returns.
			var builderJob = new BuilderJob
			{
				NodeId = neighborNode.Value.UniqueID,
				RunId  = runId
			};

			// Every eligible neighbor is launched before any is awaited, so they can run at the
			// same time.
			var jobId = await _actionRunner.RunAction(neighborNode.Value.Plugin,
				neighborNode.Value.Action,
				new List<Dictionary<string, object>> { inputParameters },
				connectionId, // Pass ConnectionId from parent
				requesterJobId, // Pass RequesterJobId to group related jobs
				builderJob.ProgressCallback,
				builderJob.CompleteCallback,
				builderJob.ActionProgressCallback,
				builderJob.ActionCompleteCallback
			);

			_logger.LogDebug("RunNodeNeighbors() - Adding Job {JobId} for node {UniqueID}", jobId, neighborNode.Value.UniqueID);
			jobIds.Add(new JobData(jobId, neighborNode, builderJob));
		}

		// Results are awaited in launch order, so a slow early job delays the reports of later
		// ones.
		foreach (var id in jobIds)
		{
			var results = await id.BuilderJob.GetResults();

			var partialResults = new BuilderActionPartialResult
			{
				JobID       = id.JobId,
				NodeID      = id.Node.Value.UniqueID,
				NodeName    = id.Node.Value.DisplayName,
				Plugin      = id.Node.Value.Plugin,
				Action      = id.Node.Value.Action,
				ShowResults = id.Node.Value.ShowResults,
				RunID       = runId,
				DisplayName = displayName
			};

			// Results skipped by the attribute check add nothing to success, newResults or
			// partialResults.
			var success = true;
			foreach (var result in results)
			{
				// Stop node chain if we get a result with the SkipBuilderOutputParametersAttribute
				if (result.Result.Result is not null && result.Result.Result.GetType().GetCustomAttributes(typeof(SkipBuilderOutputParametersAttribute), false).Length > 0)
					continue;

				// Previous links back to the parent's output, so value providers further down the
				// chain receive every earlier step.
				var newDict = new BuilderActionOutputParameters
				{
					Parameters = GetOutputParameters(result),
					NodeID     = id.Node.Value.UniqueID,
					Previous   = outputParameters,
					RunID      = runId
				};

				success = result.Result.IsSuccessful && success;

				newResults.Add(newDict);
				partialResults.Results.Add(result);
			}

			// One partial result per neighbor job, sent only after all of that job's results are
			// in.
			if (callback is not null)
			{
				var tempResult = ObvilixResult.Success(partialResults);
				tempResult.IsSuccessful = success;
				await callback.Invoke(new List<ObvilixResult>() { tempResult });
			}

			id.BuilderJob.Dispose();
		}

		// Run next neighbor
		foreach (var newResult in newResults)
			await RunNodeNeighbors(graph, graph.Nodes[newResult.NodeID.ToString()], newResult, callback, runId, displayName, connectionId, requesterJobId);
	}

	/// <summary>
	/// Gets output parameters, with error information, if applicable
	/// </summary>
	Dictionary<string, object> GetOutputParameters(ObvilixResultEnvelope item)
	{
		// A null result gives an empty dictionary. The three status keys are then added, and Add
		// throws if flattening already produced any of them.
		var parameters = item.Result.Result?.ToFlattenedDictionary() ?? new Dictionary<string, object>();
		parameters.Add("IsSuccessful", item.Result.IsSuccessful);
		parameters.Add("ErrorMessage", item.Result.ErrorMessage);
		parameters.Add("StackTrace", item.Result.StackTrace);
		return parameters;
	}

	/// <summary>
	/// Collects everything the runner streams for one job. Its semaphore starts at zero, so
	/// GetResults waits until a completion callback releases it.
	/// </summary>
	private sealed class BuilderJob : IDisposable
	{
		readonly List<ObvilixResultEnvelope> _results   = new();
		readonly SemaphoreSlim              _semaphore = new(0);

		public Guid NodeId { get; set; }
		public Guid RunId  { get; set; }

		public void ProgressCallback(ObvilixResultEnvelope result)
		{
			// Results are kept in arrival order.
			_results.Add(result);

			// Progress results are stamped with this node and run so that listeners can tell which
			// graph step they belong to.
			if (result.Result?.Result is ProgressResult progress)
			{
				progress.NodeId = NodeId;
				progress.RunId  = RunId;
			}
		}

		public void CompleteCallback() => _semaphore.Release();

		public Task ActionProgressCallback(ActionProgressEventArgs e)
		{
			_results.Add(e.DataStreamed);

			if (e.DataStreamed.Result?.Result is ProgressResult progress)
			{
				progress.NodeId = NodeId;
				progress.RunId  = RunId;
			}

			return Task.FromResult(true);
		}

		public Task ActionCompleteCallback(ActionCompleteEventArgs e)
		{
			_semaphore.Release();
			return Task.FromResult(true);
		}

		public async Task<List<ObvilixResultEnvelope>> GetResults()
		{
			// One wait consumes one release, so the job's results can be read once per completion
			// signal.
			await _semaphore.WaitAsync();
			// Returns the internal list itself rather than a copy.
			return _results;
		}

		/// <summary>
		/// Only the semaphore needs releasing; the result list stays usable after Dispose.
		/// </summary>
		public void Dispose() => _semaphore.Dispose();
	}

	/// <summary>
	/// Keeps a launched job's id and node together with the job object that collects its results.
	/// </summary>
	private sealed class JobData
	{
		public JobData(Guid jobId, Node<GraphAction> node, BuilderJob builderJob)
		{
			JobId      = jobId;
			Node       = node;
			BuilderJob = builderJob;
		}

		public Guid               JobId      { get; set; }
		public Node<GraphAction>  Node       { get; set; }
		public BuilderJob         BuilderJob { get; set; }
	}
}
