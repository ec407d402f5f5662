/*
 * Result of IFilesystemPlugin.Read: the bytes read and the transferred count.
 */
using System;

namespace Obvilix.RightClickTools.Plugins.Filesystem.Abstractions
{
    // ReadResult
    public class FileRead
    {
        public byte[] Data  { get; set; }
        public UInt32 BytesTransferred { get; set; }

       
    }
}
