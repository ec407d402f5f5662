/*
 * Abstract base for command-line handlers: subclasses supply the parameter name, its argument text
 * and how to load parsed arguments, and they inherit the shared Serilog logger.
 */
#region

using System.Collections.Generic;
using Serilog;

#endregion

namespace EvviBex.Plugins.Base
{
    public abstract class ConfiguratorCommandLineBase : IConfiguratorCommandLine
    {
        public abstract string CommandLineParameter { get; }
        public abstract string CommandLineArguments { get; }

        public abstract void Load(IDictionary<string, string> arguments);
        protected ILogger Logger => Log.Logger;
    }
}
