/*
 * Runs a plugin action given by plugin and action names and returns a Guid.
 */
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.Core.Plugins.BuilderAction.Abstractions.Services
{
  public interface IBuilderActionRunner
  {
    /// <summary>
    /// Takes a list of parameter dictionaries and connection and job ids, and reports through two
    /// callback pairs: synchronous Action delegates and async Func delegates over event args.
    /// </summary>
    Task<Guid> RunAction(string plugin, string action, List<Dictionary<string, object>> inputParameters, string connectionId, string requesterJobId, Action<ObvilixResultEnvelope> envelopeProgressCallback, Action completeCallback, Func<ActionProgressEventArgs, Task> argsProgressCallback, Func<ActionCompleteEventArgs, Task> argsCompleteCallback);
  }
}
