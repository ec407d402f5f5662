/*
 * Fixed design-time data for the ticketing page: a sample instance address, UnsavedChanges always
 * true, and Save implemented explicitly on the interface and returning null.
 */
namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.Configure.Pages.ServiceNow
{
    using Obvilix.Core.ConsoleExtension.Plugin.Configure;
    using Obvilix.Windows.Input;

    using System.Windows.Input;

    internal class ServiceNowViewModelFake : IServiceNowViewModel
    {
        public bool Executing { get; set; }
        public bool UnsavedChanges => true;
        ICommand IObvilixConfigurationViewModel.Save => null;

        public string InstanceUrl { get; set; } = "http://instance.example/somesuchthing";
    }
}
