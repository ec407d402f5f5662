using Obvilix.KioskManager.ConsoleExtension.Plugin.Device.UnifiedWriteFilter;
using Xunit;

namespace Obvilix.KioskManager.Tests;

public class ExclusionTests
{
    [Fact]
    public void Exclusions_that_differ_only_by_letter_case_are_one_entry_in_a_set()
    {
        var set = new HashSet<Exclusion>
        {
            new Exclusion { Type = ExclusionType.File, Path = @"C:\Windows\CCM\CcmStore.sdf" },
            new Exclusion { Type = ExclusionType.File, Path = @"c:\windows\ccm\ccmstore.sdf" }
        };

        Assert.Single(set);
    }
}
