/*
 * Adapts a typed callback to an untyped IGenericCallback: Invoke(IEnumerable<T>) converts each
 * item to an ObvilixResult and forwards the batch, while the other overloads and Yield pass
 * straight through to the wrapped Callback.
 */
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;

using System.Collections.Generic;
using System.Threading.Tasks;

namespace Obvilix.Core.Plugins.Base
{
    public class GenericCallbackBase<T> : IGenericCallback<T>
    {
        public GenericCallbackBase(IGenericCallback callback)
        {
            this.Callback = callback;
        }

        public IGenericCallback Callback { get; set; }

        public Task Invoke(IEnumerable<T> items)
        {
            List<ObvilixResult> results = new List<ObvilixResult>();

            // Items that are already ObvilixResult pass unchanged; any other item, null included,
            // is wrapped with ObvilixResult.Success. The whole sequence is read before the
            // callback runs.
            foreach (T i in items)
            {
                if (i is ObvilixResult result)
                {
                    results.Add(result);
                }
                else
                {
                    results.Add(ObvilixResult.Success(i));
                }
            }

            return Callback.Invoke(results);
        }

        public Task Invoke(IEnumerable<ObvilixResult> list)
        {
            return Callback.Invoke(list);
        }

        public Task Invoke(IEnumerable<ObvilixResultEnvelope> list)
        {
            return Callback.Invoke(list);
        }

        public void Yield()
        {
            Callback.Yield();
        }
    }
}
