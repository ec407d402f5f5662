namespace Obvilix.PrivilegeManager.Shared.ActiveDirectory;

public interface INameFormatActions
{
    IDirectoryEntry GetDirectoryEntry(string domain, string objectIdentifier, bool useGlobalCatalog);
}
