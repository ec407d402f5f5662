/*
 * Declares the BuilderAction plugin's operations: running a saved action, StartNode, listing,
 * saving and deleting actions, and two plain actions, Sleep and ConcatenateStrings. Each member is
 * tagged with a name and the Pro license type, most also with a required permission string. Each
 * argument apart from the callback is labeled with an input parameter name, mostly taken from
 * Parameters.
 */
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions
{
  [Plugin("BuilderAction")]
  public interface IBuilderActionPlugin : IObvilixServerPluginInterface
	{
		/// <summary>
		/// The only ServerAction here without a RequiredPermission; its callback argument carries
		/// no InputParameter label.
		/// </summary>
		[ServerAction(LicenseType.Pro, Name = "RunSavedAction")]
		Task<ObvilixResult<BuilderActionResult>> RunSavedAction([InputParameter(Parameters.ActionGuid)] System.Guid actionId, [InputParameter("InputParameters")] Dictionary<string, object> inputParameters, IGenericCallback callback);

		[ServerAction(LicenseType.Pro, Name = "StartNode", RequiredPermission = "RunBuilderAction")]
		IDictionary<string, object> StartNode([InputParameter("InputParameters")] Dictionary<string, object> inputParameters);

		[ServerAction(LicenseType.Pro, Name = "ListActions", RequiredPermission = "RunSavedAction")]
		IAsyncEnumerable<BuilderAction> ListActions();
		
		[ServerAction(LicenseType.Pro, Name = "ListActionsInCategory", RequiredPermission = "RunSavedAction")]
		IAsyncEnumerable<BuilderAction> ListActionsInCategory([InputParameter(Parameters.Category)] string category);
		
		[ServerAction(LicenseType.Pro, Name = "ListActionsWithType", RequiredPermission = "RunSavedAction")]
		IAsyncEnumerable<BuilderAction> ListActionsWithType([InputParameter(Parameters.Type)] BuilderActionType type);
		
		/// <summary>
		/// SaveAction and DeleteAction are the two members marked HideFromBuilderAction, and both
		/// require the ModifyBuilderAction permission.
		/// </summary>
		[ServerAction(LicenseType.Pro, Name = "SaveAction", RequiredPermission = "ModifyBuilderAction", HideFromBuilderAction = true)]
		Task SaveAction([InputParameter(Parameters.Graph)] BuilderAction action);
		
		[ServerAction(LicenseType.Pro, Name = "DeleteAction", RequiredPermission = "ModifyBuilderAction", HideFromBuilderAction = true)]
		Task DeleteAction([InputParameter(Parameters.ActionGuid)] System.Guid actionId);
		
		/// <summary>
		/// Sleep and ConcatenateStrings use the Action attribute rather than ServerAction.
		/// </summary>
		[Action(LicenseType.Pro, Name = "Sleep")]
		void Sleep([InputParameter(Parameters.Seconds)] int seconds);
		
		[Action(LicenseType.Pro, Name = "ConcatenateStrings")]
		string ConcatenateStrings([InputParameter(Parameters.StringList)] List<string> stringList);
	}
}
