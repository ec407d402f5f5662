/*
 * Contract for the view model shared by the real implementation, the sample-data class and the
 * plugin. The plugin writes Title, Header, CollectionName and Start, reads ComputerList, and fills
 * Log and Results.
 */
using System.Collections.ObjectModel;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.Windows.Input;

namespace Obvilix.RightClickTools.Plugin.Collections.ViewModels
{
    public interface ICollection_AddRemoveResourcesViewModel
    {
        string CollectionName { get; set; }
        string ComputerList { get; set; }
        string Header { get; set; }
        /// <summary>
        /// Get-only, so callers add to and clear this collection instead of replacing it.
        /// </summary>
        ObservableCollection<LogEntry> Log { get; }
        IMainMenuViewModel MainMenu { get; }
        ObservableCollection<AddResourceToCollectionResults> Results { get; }
        Command Start { get; set; }
        string Title { get; set; }
    }
}
