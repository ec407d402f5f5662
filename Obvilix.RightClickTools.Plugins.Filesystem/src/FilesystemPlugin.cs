using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using Obvilix.RightClickTools.Plugins.Filesystem.Abstractions;

namespace Obvilix.RightClickTools.Plugins.Filesystem
{
    /// <summary>
    /// Files and folders of a device: paths of this computer are used as they are, paths of another device
    /// ("C:\dir") through its administrative share ("\\device\C$\dir"). The lower-level actions (Open, Read,
    /// Write, Create, Cleanup, ...) serve a remote file explorer that mounts the device's file system.
    /// </summary>
    public class FilesystemPlugin : IFilesystemPlugin
    {
        private const uint FILE_DIRECTORY_FILE = 0x00000001;
        private const uint CLEANUP_DELETE = 0x01;

        #region File/Folder Actions

        public void CreateFolder(string computerName, string path)
        {
            Directory.CreateDirectory(Resolve(computerName, path));
        }

        public void DeleteFolder(string computerName, string path, bool recursive = false)
        {
            Directory.Delete(Resolve(computerName, path), recursive);
        }

        public void DeleteFile(string computerName, string path)
        {
            var fullPath = Resolve(computerName, path);
            if (!File.Exists(fullPath))
            {
                throw new FileNotFoundException("File not found", path);
            }

            File.Delete(fullPath);
        }

        public void MoveFile(string computerName, string oldPath, string newPath)
        {
            File.Move(Resolve(computerName, oldPath), Resolve(computerName, newPath));
        }

        public void CopyFile(string computerName, string oldPath, string newPath, bool overwrite = false)
        {
            File.Copy(Resolve(computerName, oldPath), Resolve(computerName, newPath), overwrite);
        }

        public void MoveFolder(string computerName, string oldPath, string newPath)
        {
            Directory.Move(Resolve(computerName, oldPath), Resolve(computerName, newPath));
        }

        public void CopyFolder(string computerName, string oldPath, string newPath, bool recursive = false)
        {
            CopyDirectory(Resolve(computerName, oldPath), Resolve(computerName, newPath), recursive);
        }

        public void SetOwnerOnFile(string computerName, string path, string owner)
        {
            var file = new FileInfo(Resolve(computerName, path));
            var security = file.GetAccessControl(AccessControlSections.Owner);
            security.SetOwner(new NTAccount(owner));
            file.SetAccessControl(security);
        }

        public void SetOwnerOnFolder(string computerName, string path, string owner)
        {
            var folder = new DirectoryInfo(Resolve(computerName, path));
            var security = folder.GetAccessControl(AccessControlSections.Owner);
            security.SetOwner(new NTAccount(owner));
            folder.SetAccessControl(security);
        }

        public void WriteTextToFile(string computerName, string path, string text, string encoding = "")
        {
            File.WriteAllText(Resolve(computerName, path), text, GetEncoding(encoding));
        }

        public void AppendTextToFile(string computerName, string path, string text, string encoding = "")
        {
            File.AppendAllText(Resolve(computerName, path), text, GetEncoding(encoding));
        }

        public void ReplaceTextInFile(string computerName, string path, string textToRemove, string textToAdd, string encoding)
        {
            var fullPath = Resolve(computerName, path);
            var fileEncoding = GetEncoding(encoding);
            var content = File.ReadAllText(fullPath, fileEncoding);
            File.WriteAllText(fullPath, content.Replace(textToRemove, textToAdd ?? string.Empty), fileEncoding);
        }

        public ObvilixFileSecurity GetSecurityByName(string computerName, string fileName, bool includeSecurityDescriptor = false)
        {
            var fullPath = Resolve(computerName, fileName);
            var info = GetExistingInfo(fullPath);

            return new ObvilixFileSecurity
            {
                Attributes = (uint)info.Attributes,
                SecurityDescriptor = includeSecurityDescriptor ? GetSecurityDescriptor(info) : null
            };
        }

        public ObvilixFileInfo Open(string computerName, string fileName, uint CreateOptions, uint GrantedAccess)
        {
            return ToFileInfo(GetExistingInfo(Resolve(computerName, fileName)));
        }

        public IEnumerable<ObvilixFileInfo> GetDirectoryEntries(string computerName, string folderName)
        {
            return new DirectoryInfo(Resolve(computerName, folderName))
                .EnumerateFileSystemInfos()
                .Select(ToFileInfo)
                .ToList();
        }

        public FileRead Read(string computerName, string fileName, ulong offset, uint length)
        {
            using (var stream = new FileStream(Resolve(computerName, fileName), FileMode.Open, FileAccess.Read, FileShare.ReadWrite | FileShare.Delete))
            {
                if (offset >= (ulong)stream.Length)
                {
                    return new FileRead { Data = new byte[0], BytesTransferred = 0 };
                }

                stream.Position = (long)offset;
                var buffer = new byte[Math.Min(length, (ulong)stream.Length - offset)];
                var total = 0;
                int read;
                while (total < buffer.Length && (read = stream.Read(buffer, total, buffer.Length - total)) > 0)
                {
                    total += read;
                }

                if (total < buffer.Length)
                {
                    Array.Resize(ref buffer, total);
                }

                return new FileRead { Data = buffer, BytesTransferred = (uint)total };
            }
        }

        public FileWrite Write(string computerName, string fileName, byte[] buffer, ulong offset, uint length, bool writeToEnd, bool constrainedIo)
        {
            var fullPath = Resolve(computerName, fileName);
            uint written;
            using (var stream = new FileStream(fullPath, FileMode.Open, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete))
            {
                var position = writeToEnd ? stream.Length : (long)offset;
                var count = (long)Math.Min(length, (uint)(buffer?.Length ?? 0));

                // constrained I/O never extends the file
                if (constrainedIo)
                {
                    count = Math.Max(0, Math.Min(count, stream.Length - position));
                }

                stream.Position = position;
                stream.Write(buffer ?? new byte[0], 0, (int)count);
                written = (uint)count;
            }

            return new FileWrite { BytesTransferred = written, FileInfo = ToFileInfo(new FileInfo(fullPath)) };
        }

        public ObvilixFileInfo Create(string computerName, string fileName, uint createOptions, uint grantedAccess, uint fileAttributes,
            byte[] securityDescriptor, ulong allocationSize)
        {
            var fullPath = Resolve(computerName, fileName);

            if ((createOptions & FILE_DIRECTORY_FILE) != 0)
            {
                if (Directory.Exists(fullPath) || File.Exists(fullPath))
                {
                    throw new IOException(fileName + " already exists");
                }

                Directory.CreateDirectory(fullPath);
            }
            else
            {
                using (var stream = new FileStream(fullPath, FileMode.CreateNew, FileAccess.ReadWrite))
                {
                }
            }

            if (securityDescriptor != null && securityDescriptor.Length > 0)
            {
                SetSecurity(computerName, fileName, 0x7, securityDescriptor);
            }

            var info = GetExistingInfo(fullPath);
            if (fileAttributes != 0)
            {
                info.Attributes |= (FileAttributes)fileAttributes;
                info.Refresh();
            }

            return ToFileInfo(info);
        }

        public ObvilixFileInfo SetBasicInfo(string computerName, string fileName, uint fileAttributes, DateTime creationTime,
            DateTime lastAccessTime, DateTime lastWriteTime, DateTime changeTime)
        {
            var info = GetExistingInfo(Resolve(computerName, fileName));

            // zero values leave the attribute or time as it is
            if (fileAttributes != 0)
            {
                info.Attributes = (FileAttributes)fileAttributes;
            }

            if (creationTime != default)
            {
                info.CreationTimeUtc = creationTime.ToUniversalTime();
            }

            if (lastAccessTime != default)
            {
                info.LastAccessTimeUtc = lastAccessTime.ToUniversalTime();
            }

            if (lastWriteTime != default)
            {
                info.LastWriteTimeUtc = lastWriteTime.ToUniversalTime();
            }

            info.Refresh();
            return ToFileInfo(info);
        }

        public ObvilixFileInfo SetFileSize(string computerName, string fileName, ulong newSize, bool setAllocationSize)
        {
            var fullPath = Resolve(computerName, fileName);
            using (var stream = new FileStream(fullPath, FileMode.Open, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete))
            {
                // a smaller allocation size cuts the file; a larger one needs no change here
                if (!setAllocationSize || (long)newSize < stream.Length)
                {
                    stream.SetLength((long)newSize);
                }
            }

            return ToFileInfo(new FileInfo(fullPath));
        }

        public void CanDelete(string computerName, string fileName)
        {
            var fullPath = Resolve(computerName, fileName);
            var info = GetExistingInfo(fullPath);

            if (info is DirectoryInfo directory && directory.EnumerateFileSystemInfos().Any())
            {
                throw new IOException("The directory " + fileName + " is not empty");
            }
        }

        public void Rename(string computerName, string fileName, string newFilename, bool replaceIfExists)
        {
            var fullPath = Resolve(computerName, fileName);
            var newPath = Resolve(computerName, newFilename);

            if (Directory.Exists(fullPath))
            {
                Directory.Move(fullPath, newPath);
                return;
            }

            if (replaceIfExists && File.Exists(newPath))
            {
                File.Delete(newPath);
            }

            File.Move(fullPath, newPath);
        }

        public ObvilixFileSecurity GetSecurity(string computerName, string fileName)
        {
            return GetSecurityByName(computerName, fileName, true);
        }

        public void SetSecurity(string computerName, string fileName, uint sections, byte[] securityDescriptor)
        {
            var info = GetExistingInfo(Resolve(computerName, fileName));
            var accessSections = ToAccessControlSections(sections);

            if (info is DirectoryInfo directory)
            {
                var security = new DirectorySecurity();
                security.SetSecurityDescriptorBinaryForm(securityDescriptor, accessSections);
                directory.SetAccessControl(security);
            }
            else
            {
                var security = new FileSecurity();
                security.SetSecurityDescriptorBinaryForm(securityDescriptor, accessSections);
                ((FileInfo)info).SetAccessControl(security);
            }
        }

        public ObvilixFileInfo Overwrite(string computerName, string fileName, uint fileAttributes, bool replaceFileAttributes, ulong allocationSize)
        {
            var fullPath = Resolve(computerName, fileName);
            using (new FileStream(fullPath, FileMode.Truncate, FileAccess.Write, FileShare.ReadWrite | FileShare.Delete))
            {
            }

            var info = new FileInfo(fullPath);
            if (replaceFileAttributes)
            {
                info.Attributes = fileAttributes == 0 ? FileAttributes.Normal : (FileAttributes)fileAttributes;
            }
            else if (fileAttributes != 0)
            {
                info.Attributes |= (FileAttributes)fileAttributes;
            }

            info.Refresh();
            return ToFileInfo(info);
        }

        public void Cleanup(string computerName, string fileName, uint flags)
        {
            if ((flags & CLEANUP_DELETE) == 0)
            {
                return;
            }

            var fullPath = Resolve(computerName, fileName);
            if (Directory.Exists(fullPath))
            {
                Directory.Delete(fullPath, false);
            }
            else if (File.Exists(fullPath))
            {
                File.Delete(fullPath);
            }
        }

        #endregion

        /// <summary>
        /// The path as this computer reaches it: unchanged for this computer, else through the device's
        /// administrative share of the path's drive.
        /// </summary>
        internal static string Resolve(string computerName, string path)
        {
            if (string.IsNullOrWhiteSpace(path))
            {
                throw new ArgumentException("A path is required");
            }

            if (IsLocal(computerName) || path.StartsWith(@"\\"))
            {
                return path;
            }

            if (path.Length >= 2 && path[1] == ':')
            {
                return @"\\" + computerName + @"\" + path[0] + "$" + path.Substring(2);
            }

            throw new ArgumentException("The path " + path + " is not a drive path of " + computerName);
        }

        private static bool IsLocal(string computerName)
        {
            return string.IsNullOrEmpty(computerName)
                   || computerName == "."
                   || computerName == "127.0.0.1"
                   || computerName.Equals("localhost", StringComparison.OrdinalIgnoreCase)
                   || computerName.Split('.')[0].Equals(Environment.MachineName, StringComparison.OrdinalIgnoreCase);
        }

        private static Encoding GetEncoding(string encoding)
        {
            return string.IsNullOrWhiteSpace(encoding) ? new UTF8Encoding(false) : Encoding.GetEncoding(encoding);
        }

        private static void CopyDirectory(string source, string target, bool recursive)
        {
            var sourceDirectory = new DirectoryInfo(source);
            if (!sourceDirectory.Exists)
            {
                throw new DirectoryNotFoundException("Directory not found: " + source);
            }

            Directory.CreateDirectory(target);

            foreach (var file in sourceDirectory.GetFiles())
            {
                file.CopyTo(Path.Combine(target, file.Name), false);
            }

            if (recursive)
            {
                foreach (var directory in sourceDirectory.GetDirectories())
                {
                    CopyDirectory(directory.FullName, Path.Combine(target, directory.Name), true);
                }
            }
        }

        private static FileSystemInfo GetExistingInfo(string fullPath)
        {
            if (Directory.Exists(fullPath))
            {
                return new DirectoryInfo(fullPath);
            }

            if (File.Exists(fullPath))
            {
                return new FileInfo(fullPath);
            }

            throw new FileNotFoundException("File not found", fullPath);
        }

        private static byte[] GetSecurityDescriptor(FileSystemInfo info)
        {
            var sections = AccessControlSections.Owner | AccessControlSections.Group | AccessControlSections.Access;
            return info is DirectoryInfo directory
                ? directory.GetAccessControl(sections).GetSecurityDescriptorBinaryForm()
                : ((FileInfo)info).GetAccessControl(sections).GetSecurityDescriptorBinaryForm();
        }

        /// <summary>
        /// Windows SECURITY_INFORMATION bits (owner 1, group 2, DACL 4, SACL 8) as .NET sections.
        /// </summary>
        private static AccessControlSections ToAccessControlSections(uint sections)
        {
            var result = AccessControlSections.None;
            if ((sections & 0x1) != 0) result |= AccessControlSections.Owner;
            if ((sections & 0x2) != 0) result |= AccessControlSections.Group;
            if ((sections & 0x4) != 0) result |= AccessControlSections.Access;
            if ((sections & 0x8) != 0) result |= AccessControlSections.Audit;
            return result;
        }

        private static ObvilixFileInfo ToFileInfo(FileSystemInfo info)
        {
            var size = info is FileInfo file ? (ulong)file.Length : 0UL;

            return new ObvilixFileInfo
            {
                NormalizedFileName = info.Name,
                FileAttributes = (uint)info.Attributes,
                AllocationSize = (size + 4095) / 4096 * 4096,
                FileSize = size,
                CreationTime = (ulong)info.CreationTimeUtc.ToFileTimeUtc(),
                LastAccessTime = (ulong)info.LastAccessTimeUtc.ToFileTimeUtc(),
                LastWriteTime = (ulong)info.LastWriteTimeUtc.ToFileTimeUtc(),
                ChangeTime = (ulong)info.LastWriteTimeUtc.ToFileTimeUtc(),
                HardLinks = 1
            };
        }
    }
}
