namespace Obvilix.Core.Common.LocalSystem;

internal class FileSystem : IFileSystem
{
    public DirectoryInfo CreateDirectory(string path) => Directory.CreateDirectory(path);

    public Stream CreateFile(string path) => File.Create(path);

    public void DeleteFile(string path) => File.Delete(path);

    public bool FileExists(string path) => File.Exists(path);

    public string[] GetFiles(string path, string searchPattern, SearchOption searchOption) =>
        Directory.GetFiles(path, searchPattern, searchOption);

    public Stream OpenFile(string path, FileMode mode, FileAccess access) => File.Open(path, mode, access);

    public string SanitizePath(string path)
    {
        if (string.IsNullOrEmpty(path))
        {
            return path;
        }

        var split = path.LastIndexOfAny(new[] { Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar });
        var directory = split < 0 ? string.Empty : path.Substring(0, split + 1);
        var name = split < 0 ? path : path.Substring(split + 1);

        directory = new string(directory.Where(c => !Path.GetInvalidPathChars().Contains(c)).ToArray());
        name = new string(name.Where(c => !Path.GetInvalidFileNameChars().Contains(c)).ToArray());

        return directory + name;
    }

    public void WriteAllText(string path, string contents) => File.WriteAllText(path, contents);
}
