/*
 * Result of IFilesystemPlugin.Write: the transferred byte count plus an ObvilixFileInfo.
 */
using System;

namespace Obvilix.RightClickTools.Plugins.Filesystem.Abstractions
{
    //WriteResult
    public class FileWrite
    {
        public UInt32 BytesTransferred { get; set; }
        public ObvilixFileInfo FileInfo { get; set; }
       
    }
}
