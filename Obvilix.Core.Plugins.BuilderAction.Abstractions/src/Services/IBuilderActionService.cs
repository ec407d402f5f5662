/*
 * Runs a BuilderAction with a dictionary of input parameters and a callback, returning a wrapped
 * BuilderActionResult asynchronously.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.DataStructures;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.Services
{
  public interface IBuilderActionService
  {
    Task<ObvilixResult<BuilderActionResult>> RunBuilderAction(BuilderAction builderAction, Dictionary<string, object> inputParameters, IGenericCallback callback);
  }
}
