/*
 * Declares the server plugin contract for file and folder operations on a named computer. Each
 * method is tagged with DeviceAction, so it can be invoked as an action under its name from
 * Actions. Every method takes the target computer first, bound to the literal input name
 * ComputerName. The first group binds every argument to a name from Parameters and returns void.
 * The second group is marked HideFromBuilderAction, binds only computerName, and passes raw flags,
 * byte buffers and offsets; where it returns a value, that value is an ObvilixFileInfo, FileRead,
 * FileWrite or ObvilixFileSecurity. Every action is tagged LicenseType.Basic.
 */
using Obvilix.Core.Licensing.DataStructures;
using Obvilix.Core.Plugins.Base.Abstractions;
using System;
using System.Collections.Generic;
using System.Text;

namespace Obvilix.RightClickTools.Plugins.Filesystem.Abstractions
{
    /// <summary>
    /// Tags the interface with the plugin name Filesystem.
    /// </summary>
    [Plugin("Filesystem")]
    public interface IFilesystemPlugin : IObvilixServerPluginInterface
    {
        #region File/Folder Actions


        /// <summary>
        /// Builder-visible action: the caller supplies ComputerName and Path, both bound by
        /// InputParameter names.
        /// </summary>
        [DeviceAction(LicenseType.Basic, Name = Actions.CreateFolder)]
        void CreateFolder(
            [InputParameter("ComputerName")] string computerName,
            [InputParameter(Parameters.Path)] string path
            );

        /// <summary>
        /// Recursive is optional and defaults to false, so a caller that omits it requests a
        /// non-recursive delete.
        /// </summary>
        [DeviceAction(LicenseType.Basic, Name = Actions.DeleteFolder)]
        void DeleteFolder(
            [InputParameter("ComputerName")] string computerName,
            [InputParameter(Parameters.Path)] string path,
            [InputParameter(Parameters.Recursive)] bool recursive = false
            );

        /// <summary>
        /// Same input shape as CreateFolder: the computer plus a single Path.
        /// </summary>
        [DeviceAction(LicenseType.Basic, Name = Actions.DeleteFile)]
        void DeleteFile(
            [InputParameter("ComputerName")] string computerName,
            [InputParameter(Parameters.Path)] string path
            );

        /// <summary>
        /// Source and destination arrive as OldPath and NewPath; unlike CopyFile, there is no
        /// Overwrite input.
        /// </summary>
        [DeviceAction(LicenseType.Basic, Name = Actions.MoveFile)]
        void MoveFile(
            [InputParameter("ComputerName")] string computerName,
            [InputParameter(Parameters.OldPath)] string oldPath,
            [InputParameter(Parameters.NewPath)] string newPath
            );

        /// <summary>
        /// Overwrite here is the Parameters input name, not the Overwrite action, and it defaults
        /// to false.
        /// </summary>
        [DeviceAction(LicenseType.Basic, Name = Actions.CopyFile)]
        void CopyFile(
            [InputParameter("ComputerName")] string computerName,
            [InputParameter(Parameters.OldPath)] string oldPath,
            [InputParameter(Parameters.NewPath)] string newPath,
            [InputParameter(Parameters.Overwrite)] bool overwrite = false
            );

        /// <summary>
        /// Folder counterpart of MoveFile, with the same OldPath and NewPath inputs and no
        /// Recursive flag.
        /// </summary>
        [DeviceAction(LicenseType.Basic, Name = Actions.MoveFolder)]
        void MoveFolder(
            [InputParameter("ComputerName")] string computerName,
            [InputParameter(Parameters.OldPath)] string oldPath,
            [InputParameter(Parameters.NewPath)] string newPath
            );

        /// <summary>
        /// Takes Recursive rather than Overwrite, defaulting to false, so no input chooses whether
        /// existing targets are replaced.
        /// </summary>
        [DeviceAction(LicenseType.Basic, Name = Actions.CopyFolder)]
        void CopyFolder(
            [InputParameter("ComputerName")] string computerName,
            [InputParameter(Parameters.OldPath)] string oldPath,
            [InputParameter(Parameters.NewPath)] string newPath,
            [InputParameter(Parameters.Recursive)] bool recursive = false
            );

        /// <summary>
        /// Owner is passed as a plain string; this declaration puts no constraint on its format.
        /// </summary>
        [DeviceAction(LicenseType.Basic, Name = Actions.SetOwnerOnFile)]
        void SetOwnerOnFile(
            [InputParameter("ComputerName")] string computerName,
            [InputParameter(Parameters.Path)] string path,
            [InputParameter(Parameters.Owner)] string owner
            );

        /// <summary>
        /// Same inputs as SetOwnerOnFile, but declared as a separate action for folders.
        /// </summary>
        [DeviceAction(LicenseType.Basic, Name = Actions.SetOwnerOnFolder)]
        void SetOwnerOnFolder(
            [InputParameter("ComputerName")] string computerName,
           [InputParameter(Parameters.Path)] string path,
            [InputParameter(Parameters.Owner)] string owner
            );

        /// <summary>
        /// Encoding is optional and defaults to the empty string, so callers may omit it.
        /// </summary>
        [DeviceAction(LicenseType.Basic, Name = Actions.WriteTextToFile)]
        void WriteTextToFile(
            [InputParameter("ComputerName")] string computerName,
            [InputParameter(Parameters.Path)] string path,
            [InputParameter(Parameters.Text)] string text,
            [InputParameter(Parameters.Encoding)] string encoding = ""
            );

        /// <summary>
        /// Declared with the same inputs and defaults as WriteTextToFile.
        /// </summary>
        [DeviceAction(LicenseType.Basic, Name = Actions.AppendTextToFile)]
        void AppendTextToFile(
            [InputParameter("ComputerName")] string computerName,
            [InputParameter(Parameters.Path)] string path,
            [InputParameter(Parameters.Text)] string text,
            [InputParameter(Parameters.Encoding)] string encoding = ""
            );

        /// <summary>
        /// Unlike the write and append actions, Encoding has no default here, so every caller must
        /// supply it.
        /// </summary>
        [DeviceAction(LicenseType.Basic, Name = Actions.ReplaceTextInFile)]
        void ReplaceTextInFile(
            [InputParameter("ComputerName")] string computerName,
            [InputParameter(Parameters.Path)] string path,
            [InputParameter(Parameters.TextToRemove)] string textToRemove,
            [InputParameter(Parameters.TextToAdd)] string textToAdd,
            [InputParameter(Parameters.Encoding)] string encoding
            );

        /// <summary>
        /// From here on, actions are hidden from the builder and bind only computerName to an input
        /// name; fileName and the flags are plain parameters. Here includeSecurityDescriptor
        /// defaults to false.
        /// </summary>
        [DeviceAction(LicenseType.Basic, Name = Actions.GetSecurityByName, AuditLevel = AuditLevel.Minimal, HideFromBuilderAction = true)]
        ObvilixFileSecurity GetSecurityByName(
            [InputParameter("ComputerName")] string computerName,
            string fileName,
            bool includeSecurityDescriptor = false
            );

        /// <summary>
        /// Takes raw CreateOptions and GrantedAccess flag words and returns an ObvilixFileInfo for
        /// fileName.
        /// </summary>
        [DeviceAction(LicenseType.Basic, Name = Actions.Open, AuditLevel = AuditLevel.Minimal, HideFromBuilderAction = true)]
        ObvilixFileInfo Open(
            [InputParameter("ComputerName")] string computerName,
            string fileName,
            uint CreateOptions,
            uint GrantedAccess
            );

        /// <summary>
        /// This is the only action here with AuditLevel.Detailed; the rest of the hidden group use
        /// AuditLevel.Minimal. It returns the entries of folderName as ObvilixFileInfo values.
        /// </summary>
        [DeviceAction(LicenseType.Basic, Name = Actions.GetDirectoryEntries, AuditLevel = AuditLevel.Detailed, HideFromBuilderAction = true)]
        IEnumerable<ObvilixFileInfo> GetDirectoryEntries(
            [InputParameter("ComputerName")] string computerName,
            string folderName
            );

        /// <summary>
        /// offset is 64-bit but length is 32-bit, so a single request can ask for at most
        /// 4294967295 bytes; FileRead.BytesTransferred carries the count actually transferred.
        /// </summary>
        [DeviceAction(LicenseType.Basic, Name = Actions.Read, AuditLevel = AuditLevel.Minimal, HideFromBuilderAction = true)]
        FileRead Read(
            [InputParameter("ComputerName")] string computerName,
            string fileName,
            UInt64 offset,
            UInt32 length
            );

        /// <summary>
        /// buffer, offset and length describe the data; writeToEnd and constrainedIo are passed as
        /// plain flags, and the FileWrite result carries both the byte count and an
        /// ObvilixFileInfo.
        /// </summary>
        [DeviceAction(LicenseType.Basic, Name = Actions.Write, AuditLevel = AuditLevel.Minimal, HideFromBuilderAction = true)]
        FileWrite Write(
            [InputParameter("ComputerName")] string computerName,
            string fileName,
            byte[] buffer,
            UInt64 offset,
            UInt32 length,
            bool writeToEnd,
            bool constrainedIo
            );

        /// <summary>
        /// Carries everything for creating an entry in one call: options, access, attributes, raw
        /// security descriptor bytes and an initial allocationSize.
        /// </summary>
        [DeviceAction(LicenseType.Basic, Name = Actions.Create, AuditLevel = AuditLevel.Minimal, HideFromBuilderAction = true)]
        ObvilixFileInfo Create(
           [InputParameter("ComputerName")] string computerName,
           string fileName,
           uint createOptions,
           uint grantedAccess,
           uint fileAttributes,
           byte[] securityDescriptor,
           UInt64 allocationSize
            );

        /// <summary>
        /// Times arrive here as DateTime values, while ObvilixFileInfo stores them as UInt64 tick
        /// counts, so a conversion is needed between the two forms.
        /// </summary>
        [DeviceAction(LicenseType.Basic, Name = Actions.SetBasicInfo, AuditLevel = AuditLevel.Minimal, HideFromBuilderAction = true)]
        ObvilixFileInfo SetBasicInfo(
           [InputParameter("ComputerName")] string computerName,
           string fileName,
           uint fileAttributes,
           DateTime creationTime,
           DateTime lastAccessTime,
           DateTime lastWriteTime,
           DateTime changeTime
            );

        /// <summary>
        /// newSize is paired with the setAllocationSize flag; ObvilixFileInfo keeps AllocationSize
        /// and FileSize as separate fields.
        /// </summary>
        [DeviceAction(LicenseType.Basic, Name = Actions.SetFileSize, AuditLevel = AuditLevel.Minimal, HideFromBuilderAction = true)]
        ObvilixFileInfo SetFileSize(
           [InputParameter("ComputerName")] string computerName,
           string fileName,
           UInt64 newSize,
           bool setAllocationSize
            );

        /// <summary>
        /// Returns nothing, so a refusal can reach the caller only as a thrown exception.
        /// </summary>
        [DeviceAction(LicenseType.Basic, Name = Actions.CanDelete, AuditLevel = AuditLevel.Minimal, HideFromBuilderAction = true)]
        void CanDelete(
            [InputParameter("ComputerName")] string computerName,
            string fileName
            );

        /// <summary>
        /// replaceIfExists is required here with no default, unlike the optional flags of the
        /// builder actions.
        /// </summary>
        [DeviceAction(LicenseType.Basic, Name = Actions.Rename, AuditLevel = AuditLevel.Minimal, HideFromBuilderAction = true)]
        void Rename(
            [InputParameter("ComputerName")] string computerName,
            string fileName,
            string newFilename,
            bool replaceIfExists
            );

        /// <summary>
        /// Takes no option flag, unlike GetSecurityByName, but returns the same ObvilixFileSecurity
        /// type.
        /// </summary>
        [DeviceAction(LicenseType.Basic, Name = Actions.GetSecurity, AuditLevel = AuditLevel.Minimal, HideFromBuilderAction = true)]
        ObvilixFileSecurity GetSecurity(
            [InputParameter("ComputerName")] string computerName,
            string fileName
            );

        /// <summary>
        /// sections is a raw flag word passed alongside the descriptor bytes.
        /// </summary>
        [DeviceAction(LicenseType.Basic, Name = Actions.SetSecurity, AuditLevel = AuditLevel.Minimal, HideFromBuilderAction = true)]
        void SetSecurity(
            [InputParameter("ComputerName")] string computerName,
            string fileName,
            uint sections,
            byte[] securityDescriptor
            );

        /// <summary>
        /// This action named Overwrite is distinct from the Overwrite input of CopyFile;
        /// replaceFileAttributes travels with fileAttributes and allocationSize.
        /// </summary>
        [DeviceAction(LicenseType.Basic, Name = Actions.Overwrite, AuditLevel = AuditLevel.Minimal, HideFromBuilderAction = true)]
        ObvilixFileInfo Overwrite(
            [InputParameter("ComputerName")] string computerName,
            string fileName,
            uint fileAttributes,
            bool replaceFileAttributes,
            UInt64 allocationSize
            );

        /// <summary>
        /// flags is a raw uint, and like CanDelete this action returns nothing.
        /// </summary>
        [DeviceAction(LicenseType.Basic, Name = Actions.Cleanup, AuditLevel = AuditLevel.Minimal, HideFromBuilderAction = true)]
        void Cleanup(
            [InputParameter("ComputerName")] string computerName,
            string fileName,
            uint flags
            );

        #endregion
    }
}
