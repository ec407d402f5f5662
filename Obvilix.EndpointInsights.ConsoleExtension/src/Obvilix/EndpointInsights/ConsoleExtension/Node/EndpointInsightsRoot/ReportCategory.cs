/*
 * Holds one report category's display and location settings and forwards changes in its reports to
 * its own PropertyChanged event. The Reports setter moves the per-report handlers from the old
 * collection to the new one, CollectionChanged keeps them in step as items come and go, and a
 * report that fires after leaving the collection is unhooked when it fires. ViewAllReports opens
 * the category's browse address.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Diagnostics;
using System.Dynamic;
using Obvilix.Windows.Input;

namespace Obvilix.EndpointInsights.ConsoleExtension.Node.EndpointInsightsRoot
{
    public class ReportCategory : INotifyPropertyChanged
    {
        public ReportCategory()
        {
            // Assigning through the property, not the field, is what hooks the collection's change
            // events.
            Reports             = new ObservableCollection<Report>();
            ViewAllReports      = new Command(viewAllReports, true);
        }

        private void viewAllReports()
        {
            string baseUrl = ReportManagerUri;
            // With an empty CategoryPath the address would end in "/", which TrimEnd strips.
            System.Diagnostics.Process.Start($"{baseUrl}/browse/{ReportFolder}/{CategoryPath}".TrimEnd('/'));
        }

        public string DisplayName { get; set; }
        public string Description { get; set; }
        public string CategoryPath { get; set; }
        public string CategoryIcon { get; set; }
        public string SmsProvider { get; set; }
        public string SiteCode { get; set; }
        public string ReportManagerUri { get; set; }
        public string ReportFolder { get; set; }

        public Command ViewAllReports { get; set; }

        /// <summary>
        /// Assigning this field directly skips the subscriptions the Reports setter makes.
        /// </summary>
        public ObservableCollection<Report> _reports;

        public ObservableCollection<Report> Reports
        {
            get { return _reports; }
            set
            {
                // Unhooking the old collection stops it raising events into this category once
                // replaced.
                if (_reports != null)
                {
                    foreach (var report in _reports)
                    {
                        report.PropertyChanged -= Report_PropertyChanged;
                    }

                    _reports.CollectionChanged -= Reports_CollectionChanged;
                }

                _reports = value;

                if (_reports != null)
                {
                    foreach (var report in _reports)
                    {
                        report.PropertyChanged += Report_PropertyChanged;
                    }
                    _reports.CollectionChanged += Reports_CollectionChanged;
                }
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Reports"));
            }
        }

        private void Reports_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
            {
                foreach (var item in e.OldItems)
                    ((Report)item).PropertyChanged -= Report_PropertyChanged;
            }
            if (e.NewItems != null)
            {
                // Removing before adding leaves a single handler per report even if it is added
                // again.
                foreach (var item in e.NewItems)
                {
                    ((Report)item).PropertyChanged -= Report_PropertyChanged;
                    ((Report)item).PropertyChanged += Report_PropertyChanged;
                }
            }
        }

        private void Report_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var report = sender as Report;
            // Clear raises a Reset with no OldItems, so cleared reports are only unhooked here, on
            // their next change.
            if (report != null && (_reports == null || !_reports.Contains(report)))
            {
                report.PropertyChanged -= Report_PropertyChanged;
                return;
            }
            // Every inner change is raised under the one name "Report", whatever property changed.
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Report"));
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
