/*
 * Implements the view model contract with fixed sample data and no change notification. The
 * constructor sets sample text for every string property and adds ten matching log and result
 * entries. MainMenu and Start are never assigned, so they stay null.
 */
using System;
using System.Collections.ObjectModel;
using Obvilix.RightClickTools.Plugins.ConfigMgrServer.Abstractions;
using Obvilix.Core.ConsoleExtension.Shared.UI;
using Obvilix.Windows.Input;

namespace Obvilix.RightClickTools.Plugin.Collections.ViewModels
{
    class ViewModelFake : ICollection_AddRemoveResourcesViewModel
    {
        public ObservableCollection<LogEntry> Log { get; } = new ObservableCollection<LogEntry>();
        public ObservableCollection<AddResourceToCollectionResults> Results { get; } = new ObservableCollection<AddResourceToCollectionResults>();

        public ViewModelFake()
        {
            CollectionName = "Test Collection";
            // Blank lines sit between the names, the same layout that the plugin's split with
            // empty entries removed would reduce to three names.
            ComputerList = "My Computer\n\nYour Computer\n\nSome Other Computer";
            Header = "Test Header";
            Title = "Test Title";
            // Indices 0 to 9 give ten log entries and ten results, each pair sharing a number.
            for (var i = 0; i < 10; i++)
            {
                Log.Add(new LogEntry
                {
                    Message = $"Test log entry {i}.",
                    Time = DateTime.Now
                });
                Results.Add(new AddResourceToCollectionResults()
                {
                    Message = $"Test result message {i}.",
                    Name = $"Entry {i}"
                });
            }
        }

        public string CollectionName { get; set; }
        public string ComputerList { get; set; }
        public string Header { get; set; }
        public IMainMenuViewModel MainMenu { get; }
        public Command Start { get; set; }
        public string Title { get; set; }
    }
}
