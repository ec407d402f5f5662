using System;
using System.IO;
using System.Linq;
using Serilog;

namespace Obvilix.Agent.User
{
    class Program
    {
        static void Main(string[] args)
        {
            // Any exception, including one thrown while loading a plug-in, ends the whole loop;
            // later plug-ins are not run.
            try
            {
                Log.Information("Obvilix.Agent.User started"); 
                // Resolves the folder holding this executable via a URI so escaped characters such
                // as %20 in the path are decoded. Only files matching Obvilix.*.Agent.User.dll
                // there are tried.
                var agentRunner = Directory.GetFiles(Path.GetDirectoryName(Uri.UnescapeDataString(new UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().Location).Path)), "Obvilix.*.Agent.User.dll").ToList();
                foreach (var f in agentRunner)
                {
                    Serilog.Log.Information("Attempting to load and run " + f);
                    var agentAssembly = new UserAgentAssembly(f);
                    // Blocks on each agent in turn, so plug-ins run one after another in file
                    // order.
                    var status = agentAssembly?.Run().Result;
                    if (status != Core.Agent.User.TUserAgentAssemblyStatus.TUserAgentAssemblyStatus_SUCCESS)
                    {
                        Serilog.Log.Error($"{f} returned {status}");
                    }
                }
            }
            catch (Exception exc)
            {
                Serilog.Log.Error(exc.Message, exc);
            }
        }
    }
}
