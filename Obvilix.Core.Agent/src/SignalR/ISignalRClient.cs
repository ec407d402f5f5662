using System.Threading.Tasks;

namespace Obvilix.Core.Agent.SignalR
{
	/// <summary>
	/// Asynchronous start and stop contract for the agent's SignalR client.
	/// </summary>
	internal interface ISignalRClient
	{
		Task Start();
		Task Stop();
	}
}
