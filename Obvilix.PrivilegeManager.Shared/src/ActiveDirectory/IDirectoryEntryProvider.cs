namespace Obvilix.PrivilegeManager.Shared.ActiveDirectory;

public interface IDirectoryEntryProvider
{
    IDirectoryEntry CreateDirectoryEntry(string path);
    bool Exists(string path);
    IDirectoryEntry GetLocalComputer();
    IDirectoryEntrySearchResult SearchSingle(string path, string filter, string[] propertiesToLoad = null);
}
