using System.Collections.Generic;

namespace EvviBex.Node.UnifiedWriteFilter
{
    /// <summary>
    /// A group of exclusions the page can add to the profile in one step.
    /// </summary>
    public class ExclusionSet
    {
        public IList<Exclusion> Exclusions { get; set; } = new List<Exclusion>();
    }
}
