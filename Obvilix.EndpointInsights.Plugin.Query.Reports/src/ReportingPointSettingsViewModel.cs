/*
 * Backs a settings dialog for choosing a reporting point for one provider and site, then storing
 * its report server URI and root folder. Construction reads the stored URI and starts a load that
 * queries on a background thread and hands results to the UI dispatcher. There, the point matching
 * the stored URI becomes selected, or else the first point. The selection-changed command copies
 * the chosen point's folder and URI into editable properties, and the save command writes them
 * through the settings provider before calling the close callback. Executing and Message report
 * progress and errors to the view.
 */
using Obvilix.Core.ConsoleExtension.Plugin;
using Obvilix.EndpointInsights.ConsoleExtension.Settings;
using Obvilix.Windows.Input;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;


namespace Obvilix.EndpointInsights.Plugin.Query.Reports
{
    public class ReportingPointSettingsViewModel : INotifyPropertyChanged
    {

        private Dictionary<string, ReportingPointInfo> rpDict { get; set; } = new Dictionary<string, ReportingPointInfo>();
        public ObservableCollection<ReportingPointInfo> ReportingPoints { get; set; } = new ObservableCollection<ReportingPointInfo>();

        private readonly IPluginServiceProvider _serviceProvider;
        private readonly IEndpointInsightsSettingProvider _settingProvider;

        private string _message;
        /// <summary>
        /// Last stored URI; refresh uses it to preselect the matching reporting point.
        /// </summary>
        private string _originalReportServerUri = string.Empty;
        private bool _executing = false;
        private ReportingPointInfo _selectedReportingPoint;
        private string _reportServerUri;
        private string _reportFolder;

        public event PropertyChangedEventHandler PropertyChanged;

        public ReportingPointSettingsViewModel(string smsProvider, string siteCode, IPluginServiceProvider serviceProvider, IEndpointInsightsSettingProvider settingProvider)
        {
            SmsProvider = smsProvider;
            SiteCode = siteCode;
            _serviceProvider = serviceProvider;
            _settingProvider = settingProvider;
            ReportingPointSelectionChanged = new Command(reportingPointSelectionChanged, true);
            Refresh = new Command(refresh, true);
            Save = new Command(save, true);
            // Read before the refresh call below, because refresh needs this URI to pick its
            // initial selection.
            _originalReportServerUri = _settingProvider.GetReportServerUri();
            refresh();
        }

        /// <summary>
        /// On success the window closes; on failure the message shows the error and the dialog
        /// stays open so the user can retry.
        /// </summary>
        private void save()
        {
            Executing = true;
            try
            {
                _originalReportServerUri = ReportServerUri;
                _settingProvider.SetReportFolder(ReportFolder);
                 _settingProvider.SetReportServerUri(ReportServerUri);
                Message = "Settings saved.";
            }
            catch (Exception ex)
            {
                Message = $"Error saving settings: {ex.Message}";
                Executing = false;
                return;
            }
            Executing = false; 
            // CloseAction must be assigned by whoever shows the dialog before a save can finish.
            CloseAction();
            
        }

        public string Message
        {
            get => _message;
            set
            {
                _message = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Message)));
            }
        }
        /// <summary>
        /// Clears the current list and selection, then loads reporting points on a background
        /// thread so the UI is not blocked while the query runs.
        /// </summary>
        private void refresh()
        {
            Executing = true; // Set executing to true when the command is executed
            Message = ""; // Reset the message
             
            Application.Current.Dispatcher.Invoke(() =>
            {
                ReportingPoints.Clear();
                SelectedReportingPoint = null; // Clear the selected report server
            });
            rpDict.Clear();
            // The lambda returns no task to observe, so every failure is handled by its own
            // try/catch and reported through Message.
            new Thread(new ThreadStart(async () =>
            {
              try
              {
                var reportServers = await ReportingPointInfo
                    .GetReportingPointsAsync(SmsProvider, SiteCode, _serviceProvider.ClientFactory);

                Application.Current.Dispatcher.Invoke(() =>
                {
                    // The collection is replaced rather than refilled, so ReportingPoints raises
                    // its own change notification for the binding to pick up the new instance.
                    ReportingPoints = new ObservableCollection<ReportingPointInfo>(reportServers);
                    PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ReportingPoints)));
                    foreach (ReportingPointInfo reportingPointInfo in ReportingPoints)
                    {

                        if (reportingPointInfo.ReportServerUri.Equals(_originalReportServerUri, StringComparison.OrdinalIgnoreCase))
                        {
                            SelectedReportingPoint = reportingPointInfo;
                        }
                    }

                    // With no match, the first point is selected, or null if the query returned
                    // none.
                    if (SelectedReportingPoint == null)
                    {
                        SelectedReportingPoint = ReportingPoints.FirstOrDefault();
                    }
                    Executing = false;
                });
              }
              catch (Exception ex)
              {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    Message = $"Error loading reporting points: {ex.Message}";
                    Executing = false;
                });
              }
             })) { IsBackground = true }.Start();
        }

        public bool Executing
        {
            get => _executing;

            set
            {
                _executing = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Executing)));
            }
        }
        /// <summary>
        /// A null selection clears both the folder and the URI.
        /// </summary>
        private void reportingPointSelectionChanged()
        {
            ReportFolder = _selectedReportingPoint?.RootFolder;
            ReportServerUri = _selectedReportingPoint?.ReportServerUri;
        }
        /// <summary>
        /// Setting this only raises a notification; ReportFolder and ReportServerUri change only
        /// when the selection-changed command runs.
        /// </summary>
        public ReportingPointInfo SelectedReportingPoint
        {
            get => _selectedReportingPoint;
            set
            {
                _selectedReportingPoint = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedReportingPoint)));
            }
        }

        public string ReportServerUri
        {
            get => _reportServerUri;
            set
            {
                _reportServerUri = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ReportServerUri)));
            }
        }
        public string ReportFolder
        {
            get => _reportFolder;
            set
            {
                _reportFolder = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ReportFolder)));
            }
        }

        public Command Refresh { get; set; }
        public Command Save { get; set; }
        public Action CloseAction { get; set; }
        public Command ReportingPointSelectionChanged { get; set; }

        /// <summary>
        /// Passed unchanged to the reporting point query on each refresh.
        /// </summary>
        private string SmsProvider { get; set; }
        private string SiteCode { get; set; }


    }
}
