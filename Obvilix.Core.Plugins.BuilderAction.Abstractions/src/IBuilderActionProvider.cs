using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions
{
	/// <summary>
	/// The store of saved <see cref="BuilderAction"/>s of a host.
	/// </summary>
	public interface IBuilderActionProvider
	{
		Task<IEnumerable<BuilderAction>> GetBuilderActions();

		/// <returns>The action, or null when none has that id.</returns>
		Task<BuilderAction> GetBuilderAction(Guid actionId);

		Task SaveBuilderAction(BuilderAction action);

		Task DeleteBuilderAction(Guid actionId);
	}
}
