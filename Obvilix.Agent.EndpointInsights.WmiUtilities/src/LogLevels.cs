namespace Obvilix.Agent.EndpointInsights.WmiUtilities
{
    // The log levels the callers pass to Logger. Each value is the line type Logger writes:
    // 1 information, 2 warning, 3 error.

    public static class Enums
    {
        public enum LogLevel
        {
            Warning = 2,
            Error = 3,
            Fatal = 3
        }
    }

    public enum LogSeverityLevel : uint
    {
        INFORMATIONAL = 1,
        ERROR = 3
    }

    public enum LogType
    {
        LogType_INFO = 1,
        LogType_ERROR = 3
    }

    public enum LoggingLevel
    {
        Verbose = 1,
        Error = 3
    }
}
