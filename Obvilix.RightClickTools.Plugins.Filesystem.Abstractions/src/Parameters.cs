/*
 * Input parameter names that IFilesystemPlugin binds through InputParameter attributes; each value
 * equals its identifier. ComputerName is not defined here, because the interface writes that name
 * as a literal string.
 */
namespace Obvilix.RightClickTools.Plugins.Filesystem.Abstractions
{
    public static class Parameters
    {

        public const string OldPath = "OldPath";
        public const string NewPath = "NewPath";
        public const string Recursive = "Recursive";
        public const string Owner = "Owner";
        public const string Text = "Text";
        public const string TextToRemove = "TextToRemove";
        public const string TextToAdd = "TextToAdd";
        public const string Path = "Path";
        public const string Overwrite = "Overwrite";
        public const string Encoding = "Encoding";

    }
}
