/*
 * Backs a result tab, routing each envelope of a BuilderActionResultViewModel to the console text,
 * the progress fields or the data view model, and raising PropertyChanged for each bound property.
 * The data view starts as a SingletonViewModel and is swapped once for a DataGridViewModel when
 * one batch holds more than one data result; log and progress results do not count toward that.
 * The tab's Highlight follows the data view's Highlight event. Clear resets the text, progress
 * value and highlight, then clears the data view.
 */
using Obvilix.Core.ConsoleExtension.Plugins.Runner.TabResults.DataGridResult;
using Obvilix.Core.ConsoleExtension.Plugins.Runner.TabResults.SingletonResult;
using Obvilix.Core.ConsoleExtension.Services;
using Obvilix.Core.DataStructures;
using Obvilix.Core.Plugins.BuilderAction.Abstractions;
using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.Core.Plugins.PowerShell.Abstractions;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace Obvilix.Core.ConsoleExtension.Plugins.Runner.TabResults.PowerShellResult
{
    public class PowerShellViewModel : INotifyPropertyChanged, ITabItem
    {
        private readonly IUiDispatcher _uiDispatcher;

        /// <summary>
        /// Set once the grid is chosen and never reset, even by Clear, so the tab keeps the grid
        /// and later batches skip the count.
        /// </summary>
        private bool multipleResults = false;

        private bool _showProgress = false;

        private bool _highlight = false;

        private IDataViewModel _dataViewModel;

        private string _consoleOutput;

        private int _progressMinimum;

        private int _progressMaximum;

        private int _progressValue;

        private string _progressText;

        public event PropertyChangedEventHandler PropertyChanged;

        public PowerShellViewModel(IUiDispatcher uiDispatcher)
        {
            _uiDispatcher = uiDispatcher;
            DataViewModel = new SingletonViewModel();
            // Subscribed here and moved on each swap, so only the current data view can set the
            // tab's Highlight.
            DataViewModel.Highlight += DataViewModel_Highlight;
        }

        /// <summary>
        /// Only ever sets true; Clear is what sets it back to false.
        /// </summary>
        private void DataViewModel_Highlight(object sender, EventArgs e)
        {
            Highlight = true;
        }

        public bool ShowProgress
        {
            get { return _showProgress; }
            set
            {
                _showProgress = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("ShowProgress"));
                }
            }
        }

        public bool Highlight
        {
            get { return _highlight; }
            set
            {
                _highlight = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("Highlight"));
                }
            }
        }

        public IDataViewModel DataViewModel
        {
            get { return _dataViewModel; }
            set
            {
                _dataViewModel = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("DataViewModel"));
                }
            }
        }

        public string ConsoleOutput
        {
            get { return _consoleOutput; }
            set
            {
                _consoleOutput = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("ConsoleOutput"));
                }
            }
        }

        public int ProgressMinimum
        {
            get { return _progressMinimum; }
            set
            {
                _progressMinimum = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("ProgressMinimum"));
                }
            }
        }

        public int ProgressMaximum
        {
            get { return _progressMaximum; }
            set
            {
                _progressMaximum = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("ProgressMaximum"));
                }
            }
        }

        public int ProgressValue
        {
            get { return _progressValue; }
            set
            {
                _progressValue = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("ProgressValue"));
                }
            }
        }

        public string ProgressText
        {
            get { return _progressText; }
            set
            {
                _progressText = value;
                if (PropertyChanged != null)
                {
                    PropertyChanged(this, new PropertyChangedEventArgs("ProgressText"));
                }
            }
        }

        public GraphAction Node { get; set; }

        /// <summary>
        /// The view is chosen before results are routed, so the first batch with several data
        /// results already goes to the grid.
        /// </summary>
        public void ProcessResult(BuilderActionResultViewModel result)
        {
            if (!multipleResults)
            {
                int resultsCount = 0;

                foreach (ObvilixResultEnvelope rce in result.Results)
                {
                    if (!(rce.Result.Result is LogResult) && !(rce.Result.Result is ProgressResult))
                    {
                        resultsCount++;
                    }
                }

                // Example: one log line plus two data results counts 2 and switches to the grid,
                // while one data result plus progress updates keeps the singleton view. The new
                // grid starts empty; nothing shown by the old view is copied over.
                if (resultsCount > 1)
                {
                    DataViewModel.Highlight -= DataViewModel_Highlight;
                    DataViewModel = new DataGridViewModel(_uiDispatcher);
                    DataViewModel.Highlight += DataViewModel_Highlight;
                    multipleResults = true;
                }
            }

            foreach (ObvilixResultEnvelope rce in result.Results)
            {
                LogResult logResult = rce.Result.Result as LogResult;
                if (logResult != null)
                {
                    ProcessLogResult(logResult);
                    continue;
                }

                ProgressResult pr = rce.Result.Result as ProgressResult;
                if(pr != null)
                {
                    ProcessProgressResult(pr);
                    continue;
                }

                // Each data result goes through ProcessCompleteResult, so the view also compares
                // it with its table from before the last Clear.
                DataViewModel.ProcessCompleteResult(rce);
            }
        }

        /// <summary>
        /// ShowProgress, ProgressMaximum and the chosen view are left as they are.
        /// </summary>
        public void Clear()
        {
            ConsoleOutput = "";
            ProgressText = "";
            ProgressValue = 0;
            Highlight = false;
            DataViewModel.Clear();
        }

        /// <summary>
        /// The bar range always starts at 0. Example: Maximum 10 with Value 3 shows three tenths
        /// filled.
        /// </summary>
        private void ProcessProgressResult(ProgressResult result)
        {
            ShowProgress = true;
            ProgressMaximum = result.Maximum;
            ProgressMinimum = 0;
            ProgressValue = result.Value;
            ProgressText = result.ProgressText;
        }

        private void ProcessLogResult(LogResult result)
        {
            // ConsoleOutput starts null, and string concatenation treats null as empty, so the
            // first message needs no special case.
            ConsoleOutput += result.Message + Environment.NewLine;
        }

        /// <summary>
        /// Forwards one envelope to the data view without the difference pass that
        /// ProcessCompleteResult adds.
        /// </summary>
        private void ProcessResult(ObvilixResultEnvelope result)
        {
            DataViewModel.ProcessResult(result);
        }
    }

    /// <summary>
    /// Collapsed for null, empty or non-string values, and Visible for any non-empty string;
    /// converting back throws, so it suits only one-way bindings.
    /// </summary>
    public class StringLengthToVisibilityConverter : IValueConverter
    {
        public object Convert(object value, Type targettype, object parameter, CultureInfo culture)
        {
            if (string.IsNullOrEmpty(value as string))
            {
                return Visibility.Collapsed;
            }

            return Visibility.Visible;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
