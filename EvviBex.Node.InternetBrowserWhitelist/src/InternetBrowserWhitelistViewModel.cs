/*
 * Holds the whitelist state the page binds to: preset URL groups to choose from, the working list
 * of whitelisted entries, and the on/off flag. The add command appends every URL of the selected
 * preset to the working list. The remove command takes a list of selected entries as its
 * parameter. The controller reads SiteWhitelist and EnableWhiteList to build the proxy settings,
 * and replaces both collections' contents when saved data is loaded.
 */
using EvviBex.Models;
using EvviBex.Node.Base;
using Obvilix.Windows.Input;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;

namespace EvviBex.Node.InternetBrowserWhitelist
{
    public class InternetBrowserWhitelistViewModel : INotifyPropertyChanged
    {
        public ICommand AddUrl { get; set; }
        public ICommand RemoveUrl { get; set; }

        /// <summary>
        /// This order becomes the order of hosts in the controller's ProxyOverride string.
        /// </summary>
        public ObservableCollection<WhitelistUrl> SiteWhitelist { get; set; }
        public ObservableCollection<UrlList> AvailableUrls { get; set; }

        private bool _enableWhiteList;

        /// <summary>
        /// Set from the page's selection. ExecuteAddUrl reads it.
        /// </summary>
        public UrlList SelectedAvailableUrl { get; set; }

        public bool EnableWhiteList
        {
            get
            {
                return _enableWhiteList;
            }
            set
            {
                _enableWhiteList = value;
                // Change notification is raised on every set, even when the value is unchanged.
                OnPropertyChanged("EnableWhiteList");
            }
        }

        public WhitelistUrl SelectedUrl { get; set; }

        public InternetBrowserWhitelistViewModel()
        {
            SiteWhitelist = new ObservableCollection<WhitelistUrl>();
            // Built-in presets, replaced by LoadModelData when saved data is present.
            AvailableUrls = GetAvailableUrls();

            AddUrl = new Command(new Action(ExecuteAddUrl), true);
            RemoveUrl = new Command(new Action<object>(ExecuteRemoveUrl), true);
        }

        private ObservableCollection<UrlList> GetAvailableUrls()
        {
            return new ObservableCollection<UrlList>
            {
                new UrlList
                {
                    Name = "Pearson",
                    Urls = new List<string>
                    {
                        "*.testnav.com:80",
                        "*.testnav.com:443",
                        "*.pearsontestcontent.com",
                        "*.thawte.com",
                        "google-analytics.com",
                        "s3.amazonaws.com"
                    }
                },
                new UrlList
                {
                    Name = "Custom",
                    Urls = new List<string>
                    {
                        ""
                    }
                }
            };
        }

        private void ExecuteAddUrl()
        {
            // With no preset selected, or one without a URL list, the command does nothing.
            if (SelectedAvailableUrl == null ||  SelectedAvailableUrl.Urls == null)
                return;

            // There is no duplicate check, so adding the same preset twice lists each of its URLs
            // twice.
            foreach (var url in SelectedAvailableUrl.Urls)
            {
                SiteWhitelist.Add(new WhitelistUrl
                {
                    URL = url
                });
            }
        }

        private void ExecuteRemoveUrl(object obj)
        {
            var selectedItems = obj as IList;

            if (selectedItems == null || selectedItems.Count == 0)
                return;

            // The selection is copied first, because removing items from SiteWhitelist can change
            // a selection list bound to it while it is being enumerated.
            IList<WhitelistUrl> itemsToRemove = new List<WhitelistUrl>();

            foreach (var s in selectedItems)
            {
                // An item that is not a WhitelistUrl becomes null here, and Remove simply finds
                // nothing for it.
                itemsToRemove.Add(s as WhitelistUrl);
            }

            foreach (var whitelistUrl in itemsToRemove)
            {
                SiteWhitelist.Remove(whitelistUrl);
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public void OnPropertyChanged(string property)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(property));
        }
    }
}
