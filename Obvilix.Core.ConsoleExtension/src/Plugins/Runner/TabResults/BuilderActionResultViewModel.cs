/*
 * Turns a finished or partial builder action result into a flat row model for the results tab.
 * Both converting constructors copy the same job, node, run and display fields, append every
 * result envelope to Results and fold the envelopes' success flags into Success. The parameterless
 * constructor leaves the collections empty and Success false.
 */
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.BuilderAction.Abstractions;
using System;
using System.Collections.Generic;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner.TabResults
{
    public class BuilderActionResultViewModel
    {
        /// <summary>
        /// Initialized here so the constructors can append envelopes without creating the list
        /// first.
        /// </summary>
        public List<ObvilixResultEnvelope> Results { get; set; } = new List<ObvilixResultEnvelope>();

        /// <summary>
        /// The values shown in the result grid's row (input parameters and result columns).
        /// </summary>
        public Dictionary<string, object> Parameters { get; } = new Dictionary<string, object>();

        public BuilderActionResultViewModel()
        {
        }

        public BuilderActionResultViewModel(BuilderActionResult result)
        {
            ShowResults = result.ShowResults;
            JobID = result.JobID;
            NodeID = result.NodeID;
            RunID = result.RunID;
            Action = result.Action;
            Plugin = result.Plugin;
            NodeName = result.NodeName;
            Complete = result.Complete;
            DisplayName = result.DisplayName;
            // Success starts true and is ANDed with each envelope's IsSuccessful, so one failure
            // makes it false. For example, true, false, true gives false. With no envelopes it
            // stays true.
            Success = true;

            foreach (ObvilixResultEnvelope envelope in result.Results)
            {
                Results.Add(envelope);
                Success &= envelope.Result.IsSuccessful;
            }
        }

        /// <summary>
        /// Handles a partial result exactly like a full one, including the Success fold over
        /// whatever envelopes have arrived.
        /// </summary>
        public BuilderActionResultViewModel(BuilderActionPartialResult result)
        {
            ShowResults = result.ShowResults;
            JobID = result.JobID;
            NodeID = result.NodeID;
            RunID = result.RunID;
            Action = result.Action;
            Plugin = result.Plugin;
            NodeName = result.NodeName;
            Complete = result.Complete;
            DisplayName = result.DisplayName;
            Success = true;

            foreach (ObvilixResultEnvelope envelope in result.Results)
            {
                Results.Add(envelope);
                Success &= envelope.Result.IsSuccessful;
            }
        }

        public bool ShowResults { get; set; }
        public Guid JobID { get; set; }
        public Guid NodeID { get; set; }
        public Guid RunID { get; set; }
        public string Action { get; set; }
        public string Plugin { get; set; }
        public string NodeName { get; set; }
        public bool Complete { get; set; }
        public string DisplayName { get; set; }
        /// <summary>
        /// Stays false when the parameterless constructor is used and nothing sets it.
        /// </summary>
        public bool Success { get; set; }
    }
}
