/*
 * Pairs a delegate with the named parameters that one scheduled job will run with.
 */
using System.Collections.Generic;

namespace Obvilix.Core.Plugins.Base.Services.Scheduler
{
    internal  class GenericJob
    {
        public ObvilixActionDelegate Delegate { get; set; }
        public Dictionary<string, object> Parameters { get; set; }
    }
}
