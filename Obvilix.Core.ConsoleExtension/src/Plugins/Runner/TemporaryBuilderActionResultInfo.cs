using System.Collections.Generic;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner
{
    /// <summary>
    /// What a results window keeps per run of a builder action until its result arrives: the row's parameters
    /// and whether the run succeeded.
    /// </summary>
    public class TemporaryBuilderActionResultInfo
    {
        public Dictionary<string, object> Parameters { get; } = new Dictionary<string, object>();

        public bool Success { get; set; }
    }
}
