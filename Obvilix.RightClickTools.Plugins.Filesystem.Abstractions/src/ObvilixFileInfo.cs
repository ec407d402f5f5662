using System;

namespace Obvilix.RightClickTools.Plugins.Filesystem.Abstractions
{
    // FileInfo (Dokan Win32)
    public class ObvilixFileInfo
    {
        // Name of the file
        public string NormalizedFileName { get; set; }

        // Address of a UINT variable to receive the file attributes of the file. For a list of FILE_ATTRIBUTE_XXX flags.
        public UInt32 FileAttributes { get; set; }

        // Reserved. Type of reparse point. Returned if the file is a reparse point.
        public UInt32 ReparseTag { get; set; }

        // Number of bytes allocated to store data.
        public UInt64 AllocationSize { get; set; }

        // Number of bytes of data that the file contains.
        public UInt64 FileSize { get; set; }

        // LARGE_INTEGER. 100-nanosecond intervals since January 1, 1601 (UTC).
        public UInt64 CreationTime { get; set; }

        // LARGE_INTEGER. 100-nanosecond intervals since January 1, 1601 (UTC).
        public UInt64 LastAccessTime { get; set; }

        // LARGE_INTEGER. 100-nanosecond intervals since January 1, 1601 (UTC).
        public UInt64 LastWriteTime { get; set; }

        // LARGE_INTEGER. 100-nanosecond intervals since January 1, 1601 (UTC).
        public UInt64 ChangeTime { get; set; }


        // Receives a unique identifier for the file. To retrieve the NTFS file index for a file, set this member to
        // GetFileInformationByHandle. The combination of this index number and the volume serial number enable your to
        // have a unique identifier for a file or directory.
        public UInt64 IndexNumber { get; set; }

        // Reserved. For internal use only.
        public UInt32 HardLinks { get; set; }

        // Reserved. For internal use only. Particularly EaSize, associated with FileAttributes field, is used to determine whether
        // tag data is associated with the reparse point. This field, which indicates the size of the data, is set when the
        // FileAttributes field contains FILE_ATTRIBUTE_REPARSE_POINT.
        public UInt32 EaSize { get; set; }

        public Byte[] FileSecurity { get; set; }

    }
}
