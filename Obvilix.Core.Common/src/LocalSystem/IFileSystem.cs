namespace Obvilix.Core.Common.LocalSystem;

/// <summary>
/// File and directory access, so it can be replaced where it is injected.
/// </summary>
public interface IFileSystem
{
    DirectoryInfo CreateDirectory(string path);

    Stream CreateFile(string path);

    void DeleteFile(string path);

    bool FileExists(string path);

    string[] GetFiles(string path, string searchPattern, SearchOption searchOption);

    Stream OpenFile(string path, FileMode mode, FileAccess access);

    /// <summary>
    /// Removes the characters that may not stand in a path: those invalid in a file name from the
    /// last segment, those invalid in a path from the rest.
    /// </summary>
    string SanitizePath(string path);

    void WriteAllText(string path, string contents);
}
