/*
 * Defines a data-contract log entry carrying a message, a timestamp and a level, along with the
 * levels it may take.
 */
using System;
using System.Runtime.Serialization;
using Obvilix.Core.Plugins.Base.Abstractions;

namespace Obvilix.Core.Plugins.PowerShell.Abstractions
{
    [DataContract]
    [SkipBuilderOutputParameters]
    public class LogResult : IObvilixPluginResult
    {
        [DataMember]
        public string Message { get; set; }

        [DataMember]
        public DateTime Time { get; set; }

        [DataMember]
        public LogLevel LogLevel { get; set; }
    }

    public enum LogLevel
    {
        Output,
        Error,
        Warning,
        Verbose,
        Debug,
        Information,
        /// <summary>
        /// No explicit values are set, so the enum numbers run in order: Output is 0 and
        /// EnhancedOutput is 7.
        /// </summary>
        EnhancedErrorLog,
        EnhancedOutput
    }
}
