/*
 * Holds the action names that IFilesystemPlugin gives as the Name of each DeviceAction attribute.
 * Each constant's value is the same text as its identifier, so changing a value changes the name
 * that action carries. Overwrite is also defined in Parameters, where it names a CopyFile input
 * instead.
 */
namespace Obvilix.RightClickTools.Plugins.Filesystem.Abstractions
{
    public static class Actions
    {
        public const string CreateFolder = "CreateFolder";
        public const string DeleteFolder = "DeleteFolder";
        public const string DeleteFile = "DeleteFile";
        public const string MoveFile = "MoveFile";
        public const string CopyFile = "CopyFile";
        public const string MoveFolder = "MoveFolder";
        public const string CopyFolder = "CopyFolder";
        public const string SetOwnerOnFile = "SetOwnerOnFile";
        public const string SetOwnerOnFolder = "SetOwnerOnFolder";
        public const string WriteTextToFile = "WriteTextToFile";
        public const string AppendTextToFile = "AppendTextToFile";
        public const string ReplaceTextInFile = "ReplaceTextInFile";
        /// <summary>
        /// From here on, the constants name the low-level actions that IFilesystemPlugin marks
        /// HideFromBuilderAction.
        /// </summary>
        public const string GetSecurityByName = "GetSecurityByName";
        public const string Open = "Open";
        public const string GetDirectoryEntries = "GetDirectoryEntries";
        public const string Read = "Read";
        public const string Write = "Write";
        public const string Create = "Create";
        public const string SetBasicInfo = "SetBasicInfo";
        public const string SetFileSize = "SetFileSize";
        public const string CanDelete = "CanDelete";
        public const string Rename = "Rename";
        public const string GetSecurity = "GetSecurity";
        public const string SetSecurity = "SetSecurity";
        public const string Overwrite = "Overwrite";
        public const string Cleanup = "Cleanup";

    }
}
