/*
 * Implements ISingleGridViewModel with fixed sample values: an action carrying three empty
 * parameter dictionaries, a completed count of 2, and a results table that the constructor fills
 * with two text columns and one row. Members without initializers keep their defaults, so the
 * commands and MainMenu start as null. The methods have empty bodies.
 */
using Obvilix.Core.ConsoleExtension.Plugins.Runner;
using Obvilix.Core.DataStructures;
using Obvilix.Windows.Input;
using System;
using System.Data;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.Fakes
{
    public class FakeSingleGridViewModel : ISingleGridViewModel
    {
        public ObvilixAction Action { get; } = new ObvilixAction
        {
            Parameters = new System.Collections.Generic.List<System.Collections.Generic.Dictionary<String, Object>>()
            {
                new System.Collections.Generic.Dictionary<String,Object>(),
                new System.Collections.Generic.Dictionary<String,Object>(),
                new System.Collections.Generic.Dictionary<String,Object>()
            }
        };

        public string CancelCloseString { get; set; } = "Cancel";

        public int CompleteCount { get; set; } = 2;

        public bool ComputerNameVisible { get; set; } = true;

        public string Information { get; set; } = "Information string";

        public string Log { get; set; } = "This is a log message";

        public DataTable Results { get; set; } = new DataTable();

        public bool ShowProgress { get; set; } = true;

        public string SiteCode { get; set; } = "dev";

        public string SiteServer { get; set; } = "dev.example.com";

        public string Title { get; set; } = "The Title";

        public FakeSingleGridViewModel()
        {
            // The columns must be added before the row, because Rows.Add maps its values to
            // columns by position and rejects more values than there are columns.
            this.Results.Columns.Add(new DataColumn("Property1"));
            this.Results.Columns.Add(new DataColumn("Property2"));

            this.Results.Rows.Add("Some value", "Some other value");
        }

        public Command CancelCloseCommand
        {
            get; set;
        }

        public Guid CurrentJob
        {
            get; set;
        }

        public MainMenuViewModel MainMenu
        {
            get; set;
        }

        /// <summary>
        /// This property is get-only, has no initializer and is not assigned in the constructor, so
        /// it stays 0.
        /// </summary>
        public float PercentComplete
        {
            get;
        }

        public string ProgressText
        {
            get; set;
        }

        public Command RefreshCommand
        {
            get; set;
        }

        public bool SingleDeviceActionsAvailable
        {
            get; set;
        }

        public event EventHandler<ColumnAddedEventArgs> ColumnAdded;
        public event EventHandler RequestClose;

        public void OnRequestClose()
        {
        }

        public void RunAction()
        {
        }
    }
}
