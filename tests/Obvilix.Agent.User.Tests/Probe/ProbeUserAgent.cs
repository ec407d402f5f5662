using System;
using System.Threading.Tasks;
using Obvilix.Core.Agent.User;

namespace Obvilix.Probe.Agent.User
{
    /// <summary>Counts its runs in the AppDomain data slot "ProbeUserAgent.Runs".</summary>
    public class ProbeUserAgent : IObvilixUserAgent
    {
        public Task<TUserAgentAssemblyStatus> Run()
        {
            var runs = AppDomain.CurrentDomain.GetData("ProbeUserAgent.Runs") as int? ?? 0;
            AppDomain.CurrentDomain.SetData("ProbeUserAgent.Runs", runs + 1);
            return Task.FromResult(TUserAgentAssemblyStatus.TUserAgentAssemblyStatus_SUCCESS);
        }
    }
}
