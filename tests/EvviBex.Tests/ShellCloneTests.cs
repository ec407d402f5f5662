using System.Collections.Generic;
using EvviBex.Models;
using Xunit;

namespace EvviBex.Tests
{
    public class ShellCloneTests
    {
        [Fact]
        public void AddedShellCopyKeepsItsSettingsAndIsIndependentOfTheTemplate()
        {
            var generic = new GenericShell { DisplayName = "App", Path = @"C:\App\app.exe", CloseBehavior = ApplicationCloseBehavior.Relaunch };
            Assert.Equal(ApplicationCloseBehavior.Relaunch, generic.Clone().CloseBehavior);

            var changed = new List<string>();
            var browser = new GoogleChromeShell { InternetUrlAllowList = new List<string> { "*.example.org" } };
            browser.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            var browserCopy = (GoogleChromeShell)browser.Clone();
            browserCopy.InternetUrlAllowList.Add("*.example.com");
            browserCopy.LaunchPage = "https://example.com";
            Assert.Equal(new[] { "*.example.org" }, browser.InternetUrlAllowList);

            var uwp = new UwpShell { DisplayName = "UWP Application" };
            uwp.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
            uwp.Clone().DisplayName = "Copy";
            Assert.Empty(changed);
        }
    }
}
