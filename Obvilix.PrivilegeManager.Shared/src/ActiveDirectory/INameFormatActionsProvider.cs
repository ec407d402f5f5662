namespace Obvilix.PrivilegeManager.Shared.ActiveDirectory;

public interface INameFormatActionsProvider
{
    INameFormatActions Create(string name, IDirectoryEntryProvider directoryEntryProvider);
}
