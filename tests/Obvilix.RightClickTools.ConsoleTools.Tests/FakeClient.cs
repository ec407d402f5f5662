using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obvilix.Core.ConsoleExtension.Client;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.RightClickTools.ConsoleTools.Tests
{
    /// <summary>
    /// Records the actions a tool runs and answers each with the results given for that plugin/action.
    /// </summary>
    internal sealed class FakeClient : IObvilixClient, IObvilixClientFactory
    {
        public List<(string Plugin, string Action, List<Dictionary<string, object>> Parameters)> Calls { get; } = new List<(string, string, List<Dictionary<string, object>>)>();

        public Dictionary<string, Func<Dictionary<string, object>, ObvilixResult>> Answers { get; } = new Dictionary<string, Func<Dictionary<string, object>, ObvilixResult>>();

        public event EventHandler<ObvilixActionErrorEventArgs> ActionError;
        public event EventHandler<ObvilixActionProgressEventArgs> ActionProgress;
        public event EventHandler<ObvilixActionCompleteEventArgs> ActionComplete;
        public event EventHandler ActionCommunicationFailure;

        public IObvilixClient CreateClient() => this;

        public Task<IEnumerable<ObvilixResultEnvelope>> RunAction(string plugin, string action, List<Dictionary<string, object>> parameters = null,
            Action<ObvilixResultEnvelope> actionProgress = null, Action<ObvilixResultEnvelope> actionError = null)
        {
            parameters = parameters ?? new List<Dictionary<string, object>>();
            Calls.Add((plugin, action, parameters));
            var answer = Answers.TryGetValue($"{plugin}/{action}", out var a) ? a : _ => ObvilixResult.Success();
            IEnumerable<ObvilixResultEnvelope> envelopes = parameters.Select(p => new ObvilixResultEnvelope { InputParameters = p, Result = answer(p) }).ToList();
            return Task.FromResult(envelopes);
        }

        public Task<IEnumerable<ObvilixPluginAction>> GetActions() => throw new NotSupportedException();
        public Task CancelAction(Guid action) => throw new NotSupportedException();
        public Task CancelLastAction() => throw new NotSupportedException();
        public Task<ServerInformation> GetServerInformation() => throw new NotSupportedException();
        public Task<IEnumerable<ObvilixLicenseTypeStatus>> GetLicenseStatus() => throw new NotSupportedException();
        public Task<UserPermissions> GetPermissions() => throw new NotSupportedException();
        public Task<bool> Test() => throw new NotSupportedException();
    }
}
