using System;

namespace Obvilix.PrivilegeManager.Shared.ActiveDirectory;

public interface IDirectoryEntrySearchResult
{
    Guid ObjectGuid { get; }
    IDirectoryEntry GetDirectoryEntry();
}
