using System.Linq;

namespace Obvilix.Agent.EndpointInsights.WmiUtilities
{
    /// <summary>
    /// Win32 system error codes with their standard message text. The numbers must stay equal to
    /// the Windows values, so that a native error code can be cast directly to this enum.
    /// </summary>
    public enum SystemError
    {
        //
        // MessageId: ERROR_SUCCESS
        //
        // MessageText:
        //
        //  The operation completed successfully.
        //
        ERROR_SUCCESS = 0,

        //
        // MessageId: ERROR_INVALID_FUNCTION
        //
        // MessageText:
        //
        //  Incorrect function.
        //
        ERROR_INVALID_FUNCTION = 1,

        //
        // MessageId: ERROR_FILE_NOT_FOUND
        //
        // MessageText:
        //
        //  The system cannot find the file specified.
        //
        ERROR_FILE_NOT_FOUND = 2,

        //
        // MessageId: ERROR_PATH_NOT_FOUND
        //
        // MessageText:
        //
        //  The system cannot find the path specified.
        //
        ERROR_PATH_NOT_FOUND = 3,

        //
        // MessageId: ERROR_TOO_MANY_OPEN_FILES
        //
        // MessageText:
        //
        //  The system cannot open the file.
        //
        ERROR_TOO_MANY_OPEN_FILES = 4,

        //
        // MessageId: ERROR_ACCESS_DENIED
        //
        // MessageText:
        //
        //  Access is denied.
        //
        ERROR_ACCESS_DENIED = 5,

        //
        // MessageId: ERROR_INVALID_HANDLE
        //
        // MessageText:
        //
        //  The handle is invalid.
        //
        ERROR_INVALID_HANDLE = 6,

        //
        // MessageId: ERROR_ARENA_TRASHED
        //
        // MessageText:
        //
        //  The storage control blocks were destroyed.
        //
        ERROR_ARENA_TRASHED = 7,

        //
        // MessageId: ERROR_NOT_ENOUGH_MEMORY
        //
        // MessageText:
        //
        //  Not enough memory resources are available to process this command.
        //
        ERROR_NOT_ENOUGH_MEMORY = 8,

        //
        // MessageId: ERROR_INVALID_BLOCK
        //
        // MessageText:
        //
        //  The storage control block address is invalid.
        //
        ERROR_INVALID_BLOCK = 9,

        //
        // MessageId: ERROR_BAD_ENVIRONMENT
        //
        // MessageText:
        //
        //  The environment is incorrect.
        //
        ERROR_BAD_ENVIRONMENT = 10,

        //
        // MessageId: ERROR_BAD_FORMAT
        //
        // MessageText:
        //
        //  An attempt was made to load a program with an incorrect format.
        //
        ERROR_BAD_FORMAT = 11,

        //
        // MessageId: ERROR_INVALID_ACCESS
        //
        // MessageText:
        //
        //  The access code is invalid.
        //
        ERROR_INVALID_ACCESS = 12,

        //
        // MessageId: ERROR_INVALID_DATA
        //
        // MessageText:
        //
        //  The data is invalid.
        //
        ERROR_INVALID_DATA = 13,

        //
        // MessageId: ERROR_OUTOFMEMORY
        //
        // MessageText:
        //
        //  Not enough storage is available to complete this operation.
        //
        ERROR_OUTOFMEMORY = 14,

        //
        // MessageId: ERROR_INVALID_DRIVE
        //
        // MessageText:
        //
        //  The system cannot find the drive specified.
        //
        ERROR_INVALID_DRIVE = 15,

        //
        // MessageId: ERROR_CURRENT_DIRECTORY
        //
        // MessageText:
        //
        //  The directory cannot be removed.
        //
        ERROR_CURRENT_DIRECTORY = 16,

        //
        // MessageId: ERROR_NOT_SAME_DEVICE
        //
        // MessageText:
        //
        //  The system cannot move the file to a different disk drive.
        //
        ERROR_NOT_SAME_DEVICE = 17,

        //
        // MessageId: ERROR_NO_MORE_FILES
        //
        // MessageText:
        //
        //  There are no more files.
        //
        ERROR_NO_MORE_FILES = 18,

        //
        // MessageId: ERROR_WRITE_PROTECT
        //
        // MessageText:
        //
        //  The media is write protected.
        //
        ERROR_WRITE_PROTECT = 19,

        //
        // MessageId: ERROR_BAD_UNIT
        //
        // MessageText:
        //
        //  The system cannot find the device specified.
        //
        ERROR_BAD_UNIT = 20,

        //
        // MessageId: ERROR_NOT_READY
        //
        // MessageText:
        //
        //  The device is not ready.
        //
        ERROR_NOT_READY = 21,

        //
        // MessageId: ERROR_BAD_COMMAND
        //
        // MessageText:
        //
        //  The device does not recognize the command.
        //
        ERROR_BAD_COMMAND = 22,

        //
        // MessageId: ERROR_CRC
        //
        // MessageText:
        //
        //  Data error (cyclic redundancy check).
        //
        ERROR_CRC = 23,

        //
        // MessageId: ERROR_BAD_LENGTH
        //
        // MessageText:
        //
        //  The program issued a command but the command length is incorrect.
        //
        ERROR_BAD_LENGTH = 24,

        //
        // MessageId: ERROR_SEEK
        //
        // MessageText:
        //
        //  The drive cannot locate a specific area or track on the disk.
        //
        ERROR_SEEK = 25,

        //
        // MessageId: ERROR_NOT_DOS_DISK
        //
        // MessageText:
        //
        //  The specified disk or diskette cannot be accessed.
        //
        ERROR_NOT_DOS_DISK = 26,

        //
        // MessageId: ERROR_SECTOR_NOT_FOUND
        //
        // MessageText:
        //
        //  The drive cannot find the sector requested.
        //
        ERROR_SECTOR_NOT_FOUND = 27,

        //
        // MessageId: ERROR_OUT_OF_PAPER
        //
        // MessageText:
        //
        //  The printer is out of paper.
        //
        ERROR_OUT_OF_PAPER = 28,

        //
        // MessageId: ERROR_WRITE_FAULT
        //
        // MessageText:
        //
        //  The system cannot write to the specified device.
        //
        ERROR_WRITE_FAULT = 29,

        //
        // MessageId: ERROR_READ_FAULT
        //
        // MessageText:
        //
        //  The system cannot read from the specified device.
        //
        ERROR_READ_FAULT = 30,

        //
        // MessageId: ERROR_GEN_FAILURE
        //
        // MessageText:
        //
        //  A device attached to the system is not functioning.
        //
        ERROR_GEN_FAILURE = 31,

        //
        // MessageId: ERROR_SHARING_VIOLATION
        //
        // MessageText:
        //
        //  The process cannot access the file because it is being used by another process.
        //
        ERROR_SHARING_VIOLATION = 32,

        //
        // MessageId: ERROR_LOCK_VIOLATION
        //
        // MessageText:
        //
        //  The process cannot access the file because another process has locked a portion of the file.
        //
        ERROR_LOCK_VIOLATION = 33,

        //
        // MessageId: ERROR_WRONG_DISK
        //
        // MessageText:
        //
        //  The wrong diskette is in the drive.
        //  Insert %2 (Volume Serial Number: %3) into drive %1.
        //
        ERROR_WRONG_DISK = 34,

        //
        // MessageId: ERROR_SHARING_BUFFER_EXCEEDED
        //
        // MessageText:
        //
        //  Too many files opened for sharing.
        //
        ERROR_SHARING_BUFFER_EXCEEDED = 36,

        //
        // MessageId: ERROR_HANDLE_EOF
        //
        // MessageText:
        //
        //  Reached the end of the file.
        //
        ERROR_HANDLE_EOF = 38,

        //
        // MessageId: ERROR_HANDLE_DISK_FULL
        //
        // MessageText:
        //
        //  The disk is full.
        //
        ERROR_HANDLE_DISK_FULL = 39,

        //
        // MessageId: ERROR_NOT_SUPPORTED
        //
        // MessageText:
        //
        //  The request is not supported.
        //
        ERROR_NOT_SUPPORTED = 50,

        //
        // MessageId: ERROR_NOT_AUTHENTICATED
        //
        // MessageText:
        //
        //  This user's authentication is not currently supported on this workstation.
        //
        ERROR_NOT_AUTHENTICATED = 1244
    }
}
