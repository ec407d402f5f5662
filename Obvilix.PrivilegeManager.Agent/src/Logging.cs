/*
 * Appends lines stamped with local time to a fixed actions log under the common application data
 * folder, using the system default encoding, and provides ExecutingContext, which yields the
 * calling method's name followed by '():' to prefix messages.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;

namespace Obvilix.PrivilegeManager.Agent
{
    public class Logging : ILogging
    {
        private readonly string _logPath = Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            @"Obvilix Software\Logs\Privilege Manager Actions.log");

        public static string ExecutingContext => $"{new StackTrace(true).GetFrame(1)?.GetMethod()?.Name}():";

        public void WriteActionLog(string message)
        {
            File.AppendAllText(_logPath, $"{DateTime.Now} {message} {Environment.NewLine}", Encoding.Default);
        }
    }
}
