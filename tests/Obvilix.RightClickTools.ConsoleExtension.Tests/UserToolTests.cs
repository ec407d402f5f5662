using System.Collections.Generic;
using Obvilix.RightClickTools.ConsoleExtension.Plugin.User.Tools;
using Xunit;

namespace Obvilix.RightClickTools.ConsoleExtension.Tests;

/// <summary>The user tools (Email, ServiceNow) take the account and domain from the console's user row.</summary>
public class UserToolTests
{
    [Fact]
    public void GetUser_reads_the_row_and_falls_back_to_the_unique_user_name()
    {
        var both = UserTools.GetUser(new Dictionary<string, object> { ["UserName"] = "jdoe", ["WindowsNTDomain"] = "CONTOSO" });
        var unique = UserTools.GetUser(new Dictionary<string, object> { ["UniqueUserName"] = @"FABRIKAM\asmith" });

        Assert.Equal(("jdoe", "CONTOSO"), (both.Username, both.Domain));
        Assert.Equal(("asmith", "FABRIKAM"), (unique.Username, unique.Domain));
    }
}
