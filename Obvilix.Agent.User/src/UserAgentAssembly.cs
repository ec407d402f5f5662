/*
 * Wraps one plug-in assembly. The constructor loads the assembly, finds an agent implementation
 * and instantiates it, and Run hands off to that instance. If no suitable type exists, the wrapper
 * is still built, and Run returns a FAILED status without touching any agent.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Obvilix.Core.Agent.User;
using Serilog;

namespace Obvilix.Agent.User
{
    public class UserAgentAssembly
    {
        private Assembly AgentAssembly;
        private Type ExportedAgentType;
        private IObvilixUserAgent Agent;

        public UserAgentAssembly(string pathToAssembly)
        {
            try
            {
                AgentAssembly = Assembly.LoadFrom(pathToAssembly);
                // Picks the first exported concrete class implementing IObvilixUserAgent that has a
                // public parameterless constructor; other matches are ignored.
                ExportedAgentType = AgentAssembly.GetExportedTypes()
                    .Where(x => typeof(IObvilixUserAgent).IsAssignableFrom(x) && x.GetConstructor(Type.EmptyTypes) != null && x.IsInterface == false && x.IsAbstract == false)
                    .FirstOrDefault();
                // If no type qualifies, Agent stays null, which Run treats as a failure.
                if (ExportedAgentType != null)
                {
                    this.Agent = Activator.CreateInstance(ExportedAgentType) as IObvilixUserAgent;

                }
            }
            catch(Exception e)
            {
                Log.Error(e.Message, e);
                // Load and activation errors are logged here and then propagated, so the caller
                // decides whether to continue.
                throw e;
            }
        }

        /// <summary>
        /// A missing agent gives an already completed task, so callers can wait on the result in
        /// both cases.
        /// </summary>
        public Task<TUserAgentAssemblyStatus> Run() => Agent == null ? Task.FromResult<TUserAgentAssemblyStatus>(Core.Agent.User.TUserAgentAssemblyStatus.TUserAgentAssemblyStatus_FAILED) : Agent.Run();
    }
}
