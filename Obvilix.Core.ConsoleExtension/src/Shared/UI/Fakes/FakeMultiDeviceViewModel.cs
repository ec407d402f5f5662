/*
 * Implements IMultiDeviceViewModel with fixed sample values and no behaviour: the constructor
 * fills the Success and Failed tables with one row each, the other properties return their initial
 * values unless a caller sets them, and no method or event changes any state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using Obvilix.Core.ConsoleExtension.Plugins.Runner;
using Obvilix.Windows.Input;
using Obvilix.Core.DataStructures;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.Fakes
{
    internal class FakeMultiDeviceViewModel : IMultiDeviceViewModel
    {
        /// <summary>
        /// Parameters holds three empty dictionaries, so code that counts the action's parameters
        /// sees three entries with no keys.
        /// </summary>
        public ObvilixAction Action
        {
            get;
            set;
        } = new ObvilixAction
        {
            Parameters = new List<Dictionary<string, object>>
            {
                new Dictionary<string, object>(), new Dictionary<string, object>(), new Dictionary<string, object>()
            }
        };

        public Command CancelCloseCommand
        {
            get;
            set;
        }

        public string CancelCloseString
        {
            get;
            set;
        } = "Cancel";

        public Guid CurrentJob
        {
            get;
            set;
        }

        public bool Executing
        {
            get;
            set;
        } = false;

        public string FailedHeader
        {
            get; set;
        }

        /// <summary>
        /// This is a fixed value that is not computed from the tables; Success holds one row while
        /// this reports 2.
        /// </summary>
        public int CompleteCount
        {
            get;
            set;
        } = 2;

        public DataTable Failed
        {
            get;
            set;
        } = new DataTable();

        public string Log
        {
            get;
            set;
        } = "This is a log message";

        public string MiddleLabel
        {
            get;
            set;
        } = "Middle Label";

        public MainMenuViewModel MainMenu
        {
            get;
            set;
        }

        /// <summary>
        /// With only a getter and no initializer, this always returns 0.
        /// </summary>
        public float PercentComplete
        {
            get;
        }

        public string ProgressText
        {
            get;
            set;
        }

        public Command RefreshCommand
        {
            get;
            set;
        }

        public DataTable Success
        {
            get;
            set;
        } = new DataTable();

        public string SuccessHeader
        {
            get;
            set;
        }

        public string Title
        {
            get;
            set;
        } = "The Title";

        public string TopLabel
        {
            get;
            set;
        } = "Top Label";

        /// <summary>
        /// Columns are added before rows because Rows.Add places the array's values into the
        /// existing columns by position: Success gets "Some value" under Property1 and "Some other
        /// value" under Property2.
        /// </summary>
        public FakeMultiDeviceViewModel()
        {
            // Fill the Data Tables
            Success.Columns.Add(new DataColumn("Property1"));
            Success.Columns.Add(new DataColumn("Property2"));
            Success.Rows.Add(new object[] { "Some value", "Some other value" });

            Failed.Columns.Add(new DataColumn("Error"));
            Failed.Rows.Add(new object[] { "Beep boop *error*" });
        }

        /// <summary>
        /// None of the four events is raised anywhere in this class, so handlers attached to them
        /// are never called.
        /// </summary>
        public event EventHandler<ColumnAddedEventArgs> FailedColumnAdded;

        public event PropertyChangedEventHandler PropertyChanged;

        public event EventHandler RequestClose;

        public event EventHandler<ColumnAddedEventArgs> SuccessColumnAdded;

        public void CancelJob()
        {
        }

        public void OnRequestClose()
        {
            // Do nothing for test
        }

        /// <summary>
        /// Like CancelJob, this does nothing, so Executing stays false and CurrentJob keeps its
        /// default Guid.
        /// </summary>
        public void RunAction()
        {

        }
    }
}
