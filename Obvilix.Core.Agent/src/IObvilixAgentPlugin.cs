/*
 * Contract for an agent plugin that is started asynchronously through Start.
 */
using System.Threading.Tasks;

namespace Obvilix.Core.Agent
{
	public interface IObvilixAgentPlugin
	{
		Task Start();
	}
}
