/*
 * Configuration view model with a single settable ServiceNow instance URL.
 */
using Obvilix.Core.ConsoleExtension.Plugin.Configure;

namespace Obvilix.RightClickTools.ConsoleExtension.Plugin.Configure.Pages.ServiceNow
{
    internal interface IServiceNowViewModel : IObvilixConfigurationViewModel
    {
        string InstanceUrl { get; set; }
    }
}
