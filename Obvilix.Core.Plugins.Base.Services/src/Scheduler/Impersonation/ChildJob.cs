/*
 * Relays one child's results to its parent impersonation job's progress callback, numbering each
 * one from counters the parent shares across its children. Each Invoke call first adds its batch
 * size to the parent's running total. It then stamps every item with the parent's Total and the
 * next sequence index, and awaits the progress callback for one item before moving to the next.
 * Plain results are wrapped in a new envelope that carries this child's input parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.Core.Plugins.Base.Services.Scheduler.Impersonation
{
    internal class ChildJob : IGenericCallback
    {
        public ChildJob(ImpersonationJob parent, Dictionary<string, object> parameters)
        {
            _parent = parent;
            Parameters = parameters;
        }

        private ImpersonationJob _parent;

        public Task Task { get; set; }
        public Dictionary<string, object> Parameters { get; }

        public async Task Invoke(IEnumerable<ObvilixResult> results)
        {
            // Count() enumerates the sequence once before the loop enumerates it again. The total
            // grows without marking this child done, so GetTotal stays null until a call with
            // incrementDoneCounter true finalizes it.
            _parent.AddToTotal(results.Count());
            foreach (var result in results)
            {
                ObvilixResultEnvelope envelope;
                // A result whose inner value is already an envelope is updated in place and sent
                // as it is, so it keeps its own InputParameters rather than this child's.
                if (result.Result is ObvilixResultEnvelope env)
                {
                    env.Total = _parent.GetTotal();
                    env.Index = _parent.GetCurrentResultSequenceIndex();
                    envelope = env;
                }
                else
                {
                    envelope = new ObvilixResultEnvelope
                    {
                        InputParameters = Parameters,
                        Result = result,
                        Total = _parent.GetTotal(),
                        Index = _parent.GetCurrentResultSequenceIndex()
                    };
                }

                // With no progress callback the null-conditional gives null and a completed task
                // is awaited instead, so the result still uses up a sequence index.
                await (_parent.ProgressCallback?.Invoke(new ActionProgressEventArgs
                {
                    JobId = _parent.JobID,
                    DataStreamed = envelope
                }) ?? Task.CompletedTask);
            }
        }

        public async Task Invoke(IEnumerable<ObvilixResultEnvelope> list)
        {
            _parent.AddToTotal(list.Count());
            foreach (var result in list)
            {
                result.Total = _parent.GetTotal();
                result.Index = _parent.GetCurrentResultSequenceIndex();

                await (_parent.ProgressCallback?.Invoke(new ActionProgressEventArgs
                {
                    JobId = _parent.JobID,
                    DataStreamed = result
                }) ?? Task.CompletedTask);
            }
        }

        public void Yield()
        {
        }
    }
}
