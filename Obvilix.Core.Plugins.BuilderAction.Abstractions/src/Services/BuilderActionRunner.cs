using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base;
using Obvilix.Core.Plugins.Base.Services.Actions;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.Services;

/// <summary>
/// Runs the nodes of a builder action in this process, through the action engine. The engine reports through the
/// event-args callbacks; the envelope callbacks and the SignalR connection/requester ids belong to runners that
/// relay jobs to a remote host, and are not used here.
/// </summary>
public class BuilderActionRunner : IBuilderActionRunner
{
	private readonly IObvilixActionRunner _actionRunner;

	public BuilderActionRunner(IObvilixActionRunner actionRunner)
	{
		_actionRunner = actionRunner;
	}

	public async Task<Guid> RunAction(string plugin, string action, List<Dictionary<string, object>> inputParameters,
		string connectionId, string requesterJobId, Action<ObvilixResultEnvelope> envelopeProgressCallback,
		Action completeCallback, Func<ActionProgressEventArgs, Task> argsProgressCallback,
		Func<ActionCompleteEventArgs, Task> argsCompleteCallback)
	{
		var jobId = await _actionRunner.RunAction(plugin, action, inputParameters, argsProgressCallback, argsCompleteCallback);

		return jobId ?? Guid.Empty;
	}
}
