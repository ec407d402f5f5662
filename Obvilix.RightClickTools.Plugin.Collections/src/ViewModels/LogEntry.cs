/*
 * One timestamped line of the window's progress log.
 */
using System;

namespace Obvilix.RightClickTools.Plugin.Collections.ViewModels
{
    public class LogEntry
    {
        public string Message { get; set; }
        public DateTime Time { get; set; }
    }
}
