/*
 * Lazily walks a directory tree and yields the directories and files in each folder whose names
 * match any of a set of search patterns. Each instance lists only its own folder's matches. For a
 * recursive search it then builds a new instance for each child folder, so a folder's matches come
 * before those of its subfolders. Access, path-length and other IO errors are logged and skip only
 * the folder where they occur. The async method runs the whole walk on the thread pool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.Extensions.Logging;

namespace Obvilix.RightClickTools.Plugins.SystemInformation;

public class FileSystemEnumerable : IEnumerable<FileSystemInfo>
{
    private readonly DirectoryInfo _root;
    private readonly IList<string> _patterns;
    private readonly SearchOption _option;
    private readonly ILogger _logger;

    public FileSystemEnumerable(DirectoryInfo root, string pattern, SearchOption option, ILogger logger)
    {
        _root = root;
        // The single pattern is wrapped in a list so enumeration treats both constructors the same
        // way.
        _patterns = new List<string>() { pattern };
        _option = option;
        _logger = logger;
    }

    public FileSystemEnumerable(DirectoryInfo root, IList<string> patterns, SearchOption option, ILogger logger)
    {
        _root = root;
        // The caller's list is kept by reference and handed unchanged to every child instance.
        _patterns = patterns;
        _option = option;
        _logger = logger;
    }

    public IEnumerator<FileSystemInfo> GetEnumerator()
    {
        // A null or missing root gives an empty sequence instead of an exception.
        if (_root is null)
        {
            yield break;
        }

        if (!_root.Exists)
        {
            yield break;
        }

        IEnumerable<FileSystemInfo> fileSystemInfos = new List<FileSystemInfo>();
        
        try
        {
            _logger.LogDebug("Attempting to enumerate '{FullName}'", _root.FullName);
            foreach (string pattern in _patterns)
            {
                _logger.LogDebug("Using pattern '{Pattern}'", pattern);
                // Each pattern appends its matching directories, then files, to a deferred chain,
                // so an item matching two patterns is yielded twice. Only the top folder is
                // searched here because subfolders are handled by child instances.
                fileSystemInfos = fileSystemInfos.Concat(_root.EnumerateDirectories(pattern, SearchOption.TopDirectoryOnly))
                    .Concat(_root.EnumerateFiles(pattern, SearchOption.TopDirectoryOnly));
            }
        }
        catch (UnauthorizedAccessException e)
        {
            _logger.LogWarning(e,"Unable to access '{FullName}'. Skipping...", _root.FullName);
            yield break;
        }
        catch (PathTooLongException e)
        {
            _logger.LogWarning(e,"Could not process path '{ParentFullName}\\{Name}'.", _root.Parent?.FullName ?? "NoParent", _root.Name);
            yield break;
        }
        catch (IOException e)
        {
            _logger.LogWarning(e,"Could not process path (check SymlinkEvaluation rules)'{ParentFullName}\\{Name}'.", _root.Parent?.FullName ?? "NoParent", _root.Name);
            yield break;
        }
            
        _logger.LogDebug("Returning all objects that match the pattern(s) '{Patterns}'", string.Join(",", _patterns));
            
        // Results are yielded outside the try because C# forbids yield return inside a try block
        // that has a catch clause.
        foreach (FileSystemInfo fileSystemInfo in fileSystemInfos)
        {
            yield return fileSystemInfo;
        }

        if (_option == SearchOption.AllDirectories)
        {
            _logger.LogDebug("Enumerating all child directories.");
            // Child folders are listed with "*" whatever the patterns are, so matches inside
            // non-matching folders are still reached. For example, with "*.log", a folder named
            // "data" is still walked.
            foreach (DirectoryInfo directory in _root.EnumerateDirectories("*"))
            {
                _logger.LogDebug("Enumerating '{DirFullName}'", directory.FullName);
                FileSystemEnumerable result = new(directory, _patterns, _option, _logger);
                foreach (FileSystemInfo fileSystemInfo in result)
                {
                    yield return fileSystemInfo;
                }
            }
        }
    }

    public async Task<IEnumerable<FileSystemInfo>> GetFileSystemInfosAsync()
    {
        // Materialising with ToList runs the full recursive walk on a thread-pool thread before
        // the caller receives the list.
        return await Task.Run(() => this.ToList());
    }

    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
