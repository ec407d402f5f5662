/*
 * Named group of Exclusion entries; the list starts empty rather than null, so entries can be
 * added immediately.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter.ManageUwfProfiles
{
    public class ExclusionSet
    {
        public string Name { get; set; }

        public IList<Exclusion> Exclusions { get; set; } = new List<Exclusion>();
    }
}
