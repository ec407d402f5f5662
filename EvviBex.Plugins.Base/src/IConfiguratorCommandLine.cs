using System.Collections.Generic;
namespace EvviBex.Plugins.Base
{
    public interface IConfiguratorCommandLine
    {
        /// <summary>
        /// This is a commandline parameter (key), when this parameter is provided at the commandline this plugin will be loaded
        /// </summary>
        string CommandLineParameter { get; }

        /// <summary>
        /// This is the name of the commandline parameters that are used by this plugin
        /// </summary>
        string CommandLineArguments { get; }

        /// <summary>
        /// This method will load the provided arguments that belong to this plugin
        /// </summary>
        /// <param name="arguments">A Dictionary of Arguments (key, value).</param>
        void Load(IDictionary<string, string> arguments);
    }
}
