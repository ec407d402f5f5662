/*
 * Queries and installs Windows updates through a WUA session obtained from the injected provider.
 * Each method runs its own search with the caller's criteria string on a fresh session. GetUpdates
 * maps the results to WindowsUpdateInfo records. The install methods download and then install
 * either all results or only those whose update IDs the caller lists.
 */
using Obvilix.Core.Plugins.Base.Abstractions;
using Obvilix.RightClickTools.Plugins.WUA.Abstractions;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using WUApiLib;

namespace Obvilix.RightClickTools.Plugins.WUA
{
    public partial class WindowsUpdateAgent_ObvilixAgent : IWindowsUpdateAgentPlugin, IObvilixServerPluginInterface
    {
        private readonly IUpdateSessionProvider _sessionProvider;

        public WindowsUpdateAgent_ObvilixAgent(IUpdateSessionProvider sessionProvider)
        {
            _sessionProvider = sessionProvider;

        }
        public IEnumerable<WindowsUpdateInfo> GetUpdates(string computerName, string criteria)
        {
            List<WindowsUpdateInfo> updates = new List<WindowsUpdateInfo>();

            // Runs the search and walks its update collection, treating each entry as IUpdate2.
            foreach (IUpdate2 u in _sessionProvider.GetSession().CreateUpdateSearcher().Search(criteria).Updates)
            {
                string kbs = "";
                foreach(String kb in u.KBArticleIDs)
                {
                    // Joins KB article IDs with a comma and space, e.g. 5001 and 5002 give "5001,
                    // 5002"; an update with no IDs leaves an empty string.
                    kbs = kbs.Length == 0 ? kb : kbs + ", " + kb;
                }

                // Publisher is fixed at "n/a"; Id holds the update ID that
                // DownloadAndInstallSelectUpdates matches against.
                updates.Add(new WindowsUpdateInfo() {
                    ArticleId = kbs,
                    Publisher = "n/a",
                    Title = u.Title,
                    URL = u.SupportUrl,
                    Id = u.Identity.UpdateID
                });
            }

            return updates;
        }
        public void DownloadAndInstallUpdates(string computerName, string criteria)
        {
            var session = _sessionProvider.GetSession();
            ISearchResult result = session.CreateUpdateSearcher().Search(criteria);

            // An empty search result skips creating the downloader and installer.
            if (result.Updates.Count > 0)
            {
                UpdateDownloader downloader = session.CreateUpdateDownloader();
                IUpdateInstaller installer = session.CreateUpdateInstaller();
                downloader.Updates = result.Updates;
                downloader.Download();

                // Installation follows the download on the same collection, so the installer works
                // on the updates just fetched.
                installer.Updates = result.Updates;
                installer.Install();
            }
        }

        public void DownloadAndInstallSelectUpdates(string computerName, string criteria, IEnumerable<string> updates)
        {
            var session = _sessionProvider.GetSession();
            var searchResult = session.CreateUpdateSearcher().Search(criteria);

            if (searchResult.Updates.Count > 0)
            {
                IUpdateDownloader downloader = session.CreateUpdateDownloader();
                IUpdateInstaller installer = session.CreateUpdateInstaller();

                // Creates an empty COM update collection by CLSID to hold the chosen updates.
                UpdateCollection collection = (UpdateCollection)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("13639463-00DB-4646-803D-528026140D88")));

                foreach (IUpdate2 update in searchResult.Updates)
                {
                    // Adds each search result whose update ID equals one of the requested IDs,
                    // using an ordinal, case-sensitive comparison.
                    foreach (string id in updates)
                    {
                        if (id == update.Identity.UpdateID)
                        {
                            collection.Add(update);
                        }
                    }
                }

                // If no requested ID matched, nothing is downloaded or installed.
                if (collection.Count > 0)
                {
                    downloader.Updates = collection;
                    downloader.Download();

                    installer.Updates = collection;
                    installer.Install();
                }
            }
        }
    }
}
