using System.Collections.Generic;
using System.Threading.Tasks;
using Obvilix.Core.DataStructures;

namespace Obvilix.Core.Plugins.Base.Abstractions
{
    /// <summary>
    /// Lets an action stream results back while it runs. An action takes it as a parameter without
    /// an <see cref="InputParameterAttribute"/>; the framework hands in the running job.
    /// </summary>
    public interface IGenericCallback
    {
        Task Invoke(IEnumerable<ObvilixResult> list);

        Task Invoke(IEnumerable<ObvilixResultEnvelope> list);

        void Yield();
    }

    /// <summary>
    /// A typed <see cref="IGenericCallback"/>: items are wrapped as successful results.
    /// </summary>
    public interface IGenericCallback<T> : IGenericCallback
    {
        Task Invoke(IEnumerable<T> items);
    }
}
