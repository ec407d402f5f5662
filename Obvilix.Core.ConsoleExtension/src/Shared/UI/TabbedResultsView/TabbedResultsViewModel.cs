/*
 * Holds the state behind the tabbed results window: display text, links, provider and site code,
 * the list of result views and the selected one. Views added to the list receive the shared
 * context menu, provider and site code as they arrive. Selecting a view that has not yet refreshed
 * triggers its refresh. Init picks the first view when nothing is selected, so views should be
 * added before it is called.
 */
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Specialized;
using Obvilix.Core.Common.Reactive;
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.ConsoleExtension.Menu.ContextMenuViewModels;

namespace Obvilix.Core.ConsoleExtension.Shared.UI.TabbedResultsView
{
    internal class TabbedResultsViewModel : ObservableObject, ITabbedResultsViewModel
    {
        private readonly IDeviceContextMenuViewModel _contextMenu;
        public ObservableCollection<IExpandableView> Views { get; } = new ObservableCollection<IExpandableView>();
        public TabbedResultsViewModel(IDeviceContextMenuViewModel contextMenu)
        {
            _contextMenu = contextMenu;
            // Subscribed in the constructor, so every view added to the public Views list, from
            // here or from outside, gets the shared settings.
            Views.CollectionChanged += Views_CollectionChanged;
        }

        private void Views_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Removals and resets such as Clear carry no new items, so nothing is done for them.
            if (e.NewItems is null)
                return;

            foreach (IExpandableView newview in e.NewItems.OfType<IExpandableView>())
            {
                // Values are copied when a view is added. Later changes to SmsProvider or SiteCode
                // do not reach views already in the list, so set them before adding views.
                newview.ContextMenuViewModel = ContextMenuViewModel;
                newview.SmsProvider = SmsProvider;
                newview.SiteCode = SiteCode;
            }
        }

        public IContextMenuViewModel ContextMenuViewModel => _contextMenu;
        /// <summary>
        /// Plain auto-property; changing it raises no change notification.
        /// </summary>
        public ObvilixLicenseStatus Status { get; set; }
        private string? _tagline;
        private string? _valueStatement;
        private string? _learnMoreUrl;
        private string? _requestQuoteUrl;
        private string? _requestFreeTrialUrl;
        private string? _name;
        private string? _header;
        private string? _smsProvider;
        private string? _siteCode;
        private IExpandableView? _selectedItem;
        private string? _title;

        public string Name
        {
            get => _name;
            set => SetProperty(ref _name, value);
        }
        public string Tagline 
        {
            get => _tagline; 
            set => SetProperty(ref _tagline, value);
        }
        public string ValueStatement 
        {
            get => _valueStatement; 
            set => SetProperty(ref _valueStatement, value);
        }
        public string LearnMoreUrl 
        {
            get => _learnMoreUrl;
            set => SetProperty(ref _learnMoreUrl, value);
        }
        public string RequestQuoteUrl 
        {
            get => _requestQuoteUrl; 
            set => SetProperty(ref _requestQuoteUrl, value);
        }
        public string RequestFreeTrialUrl {
            get => _requestFreeTrialUrl;
            set => SetProperty(ref _requestFreeTrialUrl, value);
        }

        public string Header 
        { 
            get => _header; 
            set => SetProperty(ref _header, value);
        }
        public string SmsProvider 
        { 
            get => _smsProvider; 
            set => SetProperty(ref _smsProvider, value);
        }
        public string SiteCode 
        {
            get => _siteCode; 
            set => SetProperty(ref _siteCode, value);
        }
        /// <summary>
        /// The setter stores the value without comparing it to the old one and always raises the
        /// change notice. Setting null clears the selection without any refresh.
        /// </summary>
        public IExpandableView? SelectedItem 
        {
            get => _selectedItem; 
            set
            {
                _selectedItem = value;
                if (_selectedItem != null && !_selectedItem.HasRefreshed)
                {
                    // Refresh runs only while HasRefreshed is false, and before listeners are told
                    // of the new selection.
                    _selectedItem.Refresh();
                }
                NotifyPropertyChanged();
            }
        }
        public string Title 
        {
            get => _title; 
            set => SetProperty(ref _title, value);
        }

        public Task Init()
        {
            if(SelectedItem is null)
            {
                // With no views, FirstOrDefault gives null, so the selection stays empty but a
                // change notice is still raised.
                SelectedItem = Views.FirstOrDefault();
            }

            return Task.CompletedTask;
        }
    }
}
