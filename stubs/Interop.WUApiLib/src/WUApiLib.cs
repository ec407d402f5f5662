// Stand-in for the COM interop of the Windows Update Agent type library (namespace WUApiLib), written from its callers
// in Obvilix.RightClickTools.Plugins.WUA (WindowsUpdateAgent_ObvilixAgent, UpdateSessionProvider) and Obvilix.RightClickTools.Plugins.WUA.Abstractions (IUpdateSessionProvider); only the members
// they use. These are plain .NET types, not COM declarations: the callers' casts of the COM objects they create
// (UpdateSession, UpdateCollection from their CLSIDs) do not succeed against them, so the Windows Update calls do not
// run with this stand-in. UpdateCollection collects in memory.
using System.Collections;
using System.Collections.Generic;

namespace WUApiLib
{
    /// <summary>A session with the Windows Update Agent.</summary>
    public interface UpdateSession
    {
        IUpdateSearcher CreateUpdateSearcher();

        UpdateDownloader CreateUpdateDownloader();

        IUpdateInstaller CreateUpdateInstaller();
    }

    public interface IUpdateSearcher
    {
        /// <summary>Searches for updates matching <paramref name="criteria"/>.</summary>
        ISearchResult Search(string criteria);
    }

    public interface ISearchResult
    {
        UpdateCollection Updates { get; }
    }

    public interface IUpdate2
    {
        string Title { get; }

        string SupportUrl { get; }

        IEnumerable<string> KBArticleIDs { get; }

        IUpdateIdentity Identity { get; }
    }

    public interface IUpdateIdentity
    {
        string UpdateID { get; }
    }

    public interface IUpdateDownloader
    {
        UpdateCollection Updates { get; set; }

        void Download();
    }

    /// <summary>The downloader a session creates.</summary>
    public interface UpdateDownloader : IUpdateDownloader
    {
    }

    public interface IUpdateInstaller
    {
        UpdateCollection Updates { get; set; }

        void Install();
    }

    /// <summary>A list of updates.</summary>
    public class UpdateCollection : IEnumerable
    {
        private readonly List<IUpdate2> _updates = new List<IUpdate2>();

        public int Count => _updates.Count;

        /// <summary>Adds <paramref name="update"/> and returns its index.</summary>
        public int Add(IUpdate2 update)
        {
            _updates.Add(update);
            return _updates.Count - 1;
        }

        public IEnumerator GetEnumerator() => _updates.GetEnumerator();
    }
}
