/*
 * Holds constants shared by the WMI utilities. SystemError gives names to numeric Windows system
 * error codes. WmiGlobals holds the WMI namespace names and the ProgramData folders; Logger uses
 * the Logs folder as its preferred log location.
 */
using Obvilix.Core.Licensing.DataStructures;
using System;
using System.IO;
using System.Management;
using System.Runtime.ExceptionServices;

namespace Obvilix.Core.Agent.WmiUtilities
{
    /// <summary>
    /// Values follow the Win32 numbering, with gaps where codes are not listed, for example 35, 37
    /// and 40 to 49.
    /// </summary>
    public enum SystemError
    {
        ERROR_SUCCESS = 0,
        ERROR_INVALID_FUNCTION = 1,
        ERROR_FILE_NOT_FOUND = 2,
        ERROR_PATH_NOT_FOUND = 3,
        ERROR_TOO_MANY_OPEN_FILES = 4,
        ERROR_ACCESS_DENIED = 5,
        ERROR_INVALID_HANDLE = 6,
        ERROR_ARENA_TRASHED = 7,
        ERROR_NOT_ENOUGH_MEMORY = 8,
        ERROR_INVALID_BLOCK = 9,
        ERROR_BAD_ENVIRONMENT = 10,
        ERROR_BAD_FORMAT = 11,
        ERROR_INVALID_ACCESS = 12,
        ERROR_INVALID_DATA = 13,
        ERROR_OUTOFMEMORY = 14,
        ERROR_INVALID_DRIVE = 15,
        ERROR_CURRENT_DIRECTORY = 16,
        ERROR_NOT_SAME_DEVICE = 17,
        ERROR_NO_MORE_FILES = 18,
        ERROR_WRITE_PROTECT = 19,
        ERROR_BAD_UNIT = 20,
        ERROR_NOT_READY = 21,
        ERROR_BAD_COMMAND = 22,
        ERROR_CRC = 23,
        ERROR_BAD_LENGTH = 24,
        ERROR_SEEK = 25,
        ERROR_NOT_DOS_DISK = 26,
        ERROR_SECTOR_NOT_FOUND = 27,
        ERROR_OUT_OF_PAPER = 28,
        ERROR_WRITE_FAULT = 29,
        ERROR_READ_FAULT = 30,
        ERROR_GEN_FAILURE = 31,
        ERROR_SHARING_VIOLATION = 32,
        ERROR_LOCK_VIOLATION = 33,
        ERROR_WRONG_DISK = 34,
        ERROR_SHARING_BUFFER_EXCEEDED = 36,
        ERROR_HANDLE_EOF = 38,
        ERROR_HANDLE_DISK_FULL = 39,
        ERROR_NOT_SUPPORTED = 50,
        ERROR_NOT_AUTHENTICATED = 1244
    }

    public class WmiGlobals
    {
        public static readonly string rootNamespace = "Root";
        public static readonly string ObvilixRootNamespaceName = "RalriLor";
        /// <summary>
        /// Path.Combine uses the Windows separator, giving "Root\RalriLor", which is also
        /// the WMI namespace path form.
        /// </summary>
        public static readonly string ObvilixRootNamespacePath = Path.Combine(rootNamespace, ObvilixRootNamespaceName);
        /// <summary>
        /// CommonApplicationData is the machine-wide folder, shared by all users rather than set
        /// per user.
        /// </summary>
        public static readonly string obvilixProgramData = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Obvilix Software");
        /// <summary>
        /// Logger checks that this folder exists and that it can write to it; if either fails,
        /// logging falls back to the temp folder.
        /// </summary>
        public static readonly string obvilixLogsProgramData = Path.Combine(obvilixProgramData, "Logs");
    }
}
