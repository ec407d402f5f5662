/*
 * Models one remote file-system entry as a tree node whose Children bind to the UI. A directory
 * can hold a single null placeholder child so it shows as expandable before its contents are
 * loaded.
 */
using System;
using System.Collections.ObjectModel;

namespace Plugin.Device.ConsoleTools.RemoteFileExplorer
{
    public class FileItem
{
    public string? Name { get; set; }
    public string? FullPath { get; set; }
    public bool IsDirectory { get; set; }
    public long Size { get; set; }
    public DateTime LastModified { get; set; }

    public ObservableCollection<FileItem> Children { get; } = new();

    public bool HasDummyChild => IsDirectory && Children.Count == 1 && Children[0] == null;

    public void AddDummyChild()
    {
        // Only adds to an empty directory, so calling it twice still leaves one placeholder.
        if (IsDirectory && Children.Count == 0)
            Children.Add(null!);
    }

    public void RemoveDummyChild()
    {
        if (Children.Count == 1 && Children[0] == null)
            Children.Clear();
    }
}
}
