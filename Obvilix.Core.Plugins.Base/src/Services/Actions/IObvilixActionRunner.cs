using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.Core.Plugins.Base.Services.Actions
{
    /// <summary>
    /// Runs plugin actions by plugin and action name. Results arrive through the progress callback as
    /// envelopes, the end of the job through the complete callback. An action whose license is not held
    /// is refused with <see cref="Exceptions.InvalidLicenseException"/>, an unknown plugin or action
    /// with an <see cref="ArgumentException"/>; both are thrown before anything is scheduled.
    /// </summary>
    public interface IObvilixActionRunner
    {
        /// <summary>
        /// Runs the action once per parameter set and returns the job id.
        /// </summary>
        Task<Guid?> RunAction(string plugin, string action, List<Dictionary<string, object>> parameters,
            Func<ActionProgressEventArgs, Task> progressCallback, Func<ActionCompleteEventArgs, Task> completeCallback);

        /// <summary>
        /// Starts a job whose inputs are added later with <see cref="AddStreamedInput"/> and closed with
        /// <see cref="CompleteStreamedInputs"/>.
        /// </summary>
        Task<Guid> RunActionStreamed(string plugin, string action,
            Func<ActionProgressEventArgs, Task> progressCallback, Func<ActionCompleteEventArgs, Task> completeCallback);

        void AddStreamedInput(Guid jobId, string plugin, string action, Dictionary<string, object> parameters);

        void CompleteStreamedInputs(Guid jobId);

        Task CancelAction(Guid jobId);
    }
}
