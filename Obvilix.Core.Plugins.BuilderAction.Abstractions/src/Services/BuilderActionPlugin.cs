using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.Services;

/// <summary>
/// The "BuilderAction" plugin: keeps the saved builder actions of the host's <see cref="IBuilderActionProvider"/>
/// and runs them with the <see cref="IBuilderActionService"/>. Its StartNode action is the start node of every graph.
/// </summary>
public class BuilderActionPlugin : IBuilderActionPlugin
{
	private readonly IBuilderActionProvider _provider;
	private readonly IBuilderActionService _builderActionService;

	public BuilderActionPlugin(IBuilderActionProvider provider, IBuilderActionService builderActionService)
	{
		_provider = provider;
		_builderActionService = builderActionService;
	}

	public async Task<ObvilixResult<BuilderActionResult>> RunSavedAction(Guid actionId, Dictionary<string, object> inputParameters, IGenericCallback callback)
	{
		var action = await _provider.GetBuilderAction(actionId)
		             ?? throw new KeyNotFoundException($"Could not find builder action {actionId}");

		return await _builderActionService.RunBuilderAction(action, inputParameters, callback);
	}

	/// <summary>
	/// Hands the builder action's inputs on as the start node's output.
	/// </summary>
	public IDictionary<string, object> StartNode(Dictionary<string, object> inputParameters)
	{
		return inputParameters;
	}

	public IAsyncEnumerable<BuilderAction> ListActions()
	{
		return List(_ => true);
	}

	public IAsyncEnumerable<BuilderAction> ListActionsInCategory(string category)
	{
		return List(a => a.Category == category);
	}

	public IAsyncEnumerable<BuilderAction> ListActionsWithType(BuilderActionType type)
	{
		return List(a => a.Type == type);
	}

	public Task SaveAction(BuilderAction action)
	{
		return _provider.SaveBuilderAction(action);
	}

	public Task DeleteAction(Guid actionId)
	{
		return _provider.DeleteBuilderAction(actionId);
	}

	public void Sleep(int seconds)
	{
		Thread.Sleep(TimeSpan.FromSeconds(seconds));
	}

	public string ConcatenateStrings(List<string> stringList)
	{
		return string.Concat(stringList);
	}

	private async IAsyncEnumerable<BuilderAction> List(Func<BuilderAction, bool> filter)
	{
		foreach (var action in (await _provider.GetBuilderActions()).Where(filter))
		{
			yield return action;
		}
	}
}
