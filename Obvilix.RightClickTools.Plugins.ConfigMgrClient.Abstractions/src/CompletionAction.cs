/*
 * Names what the client does after a program finishes, stored as uint codes 0 through 6.
 */
namespace Obvilix.RightClickTools.Plugins.ConfigMgrClient.Abstractions;

public enum CompletionAction : uint
{
    Reboot = 0,
    LogOff = 1,
    ProgramReboots = 2,
    NoAction = 3,
    SMSReboots = 4,
    SMSLogsOffUser = 5,
    ProgramLogsOffUser = 6
}
