/*
 * Writes log lines to one file in a bracketed format with time, date, component and numeric type,
 * rolling the file over past two million bytes. Initialize must run first: it fixes the file name,
 * resolves the user, picks a writable directory, writes an intro banner and exits on an uninstall
 * switch. Every AddLine and AddVLine overload ends in AddLine(string, int, string). That overload
 * opens, appends to and closes the file for each line, then checks the file size.
 */
using System;
using System.IO;
using System.Management;
using System.Reflection;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;

namespace Obvilix.Agent.EndpointInsights.WmiUtilities
{
    public class Logger
    {
        private static Version version = Assembly.GetExecutingAssembly().GetName().Version;
        private static DateTime startDate = DateTime.Now;

        public static string CurrentUser { get; private set; }
        public static string CurrentUserDomain { get; private set; }
        public static string CurrentUserName { get; private set; }

        // formatted when read (nothing reads it): Mono, where the tests run, has no ManagementDateTimeConverter
        public static string ExecutionDate => ManagementDateTimeConverter.ToDmtfDateTime(startDate);

        public static string LogFile { get; private set; }
        public static string LogFileName { get; private set; }
        public static string Version { get { return version.ToString(); } }
        public static bool Verbose { get; set; }
        public static string Component { get; set; }
        public static string ProductName { get; private set; }
        /// <summary>
        /// Repeats Character Count times, so FillLine('-', 1) writes a line of 80 dashes. A Count
        /// of zero or less writes an empty line.
        /// </summary>
        public static void FillLine(char Character, int Type, int Count = 80)
        {
            StringBuilder line = new StringBuilder();

            for (int i = 0; i < Count; i++)
            {
                line.Append(Character);
            }

            AddLine(line.ToString(), Type);
        }
        public static void AddLine()
        {
            Logger.AddLine(string.Empty, 1);
        }
        public static void AddLine(string Line, int Type, string component = "")
        {
            // An empty or null component argument falls back to the shared Component property.
            component = string.IsNullOrEmpty(component) ? Logger.Component : component;

            string thread = null;
            string file = null;
            string date = null;
            string hour = null, minute = null, second = null;

            int logsize = 0;

            DateTime logDate = DateTime.Now;
            string log = Line;

            // Only types 2 and 3 get a prefix. Any other number is written unchanged and recorded
            // as the line's type.
            switch (Type)
            {
                case 2:
                    log = "WARNING: " + log;
                    break;
                case 3:
                    log = "ERROR: " + log;
                    break;
            }

            // RegEx to clear offending "fail" normally found on the command line
            if (Type != 3)
            {
                // Error lines keep their text. Other types have each "fail", in any case,
                // rewritten, so "Failed" becomes "[F-A-I-L]ed", even inside a WARNING line.
                log = Regex.Replace(log, "fail", "[F-A-I-L]", RegexOptions.IgnoreCase);
            }

            // OpenOrCreate plus a seek to the end appends without truncating. LogFile must already
            // be set by Initialize, or the FileStream constructor throws.
            StreamWriter logFile = new StreamWriter(new FileStream(LogFile, FileMode.OpenOrCreate, FileAccess.Write));
            logFile.BaseStream.Seek(0, SeekOrigin.End);

            thread = "0";
            file = "";
            logsize = 2000000;

            // The time parts are not zero-padded, so five past nine and three seconds is written
            // as 9:5:3. LogDate's month-day-year parts are likewise unpadded.
            hour = logDate.Hour.ToString();
            minute = logDate.Minute.ToString();
            second = logDate.Second.ToString();
            // The message sits between <![LOG[ and ]LOG]!>, followed by time, date, component,
            // type, thread and file attributes. Thread is always "0" and file is always empty.
            logFile.WriteLine("<![LOG[" + log + "]LOG]!><time=\"" + hour + ":" + minute + ":" + second + ".000+240\" date=\"" + LogDate() + "\" component=\"" + component + "\" context=\"\" type=\"" + Type.ToString() + "\" thread=\"" + thread + "\" file=\"" + file + "\">");

            // The file is closed before CheckLogfile so it can be moved if it is too large.
            logFile.Close();

            CheckLogfile(logsize);
        }
        public static void AddVLine(string Line, int Type)
        {
            if (Verbose)
            {
                AddLine(Line, Type);
            }
        }
        /// <summary>
        /// An information line.
        /// </summary>
        public static void AddLine(string message)
        {
            AddLine(message, 1);
        }
        public static void AddLine(string Line, uint Type, string component = "")
        {
            AddLine(Line, (int)Type, component);
        }
        public static void AddLine(string Line, LogType Type)
        {
            AddLine(Line, (int)Type);
        }
        /// <summary>
        /// A Verbose line is written only when verbose logging is on.
        /// </summary>
        public static void AddLine(string Line, LoggingLevel level)
        {
            // A verbose level goes through AddVLine and is dropped unless Verbose is on. Its
            // numeric value becomes the line's type.
            if (level == LoggingLevel.Verbose)
            {
                AddVLine(Line, (int)level);
            }
            else
            {
                AddLine(Line, (int)level);
            }
        }
        /// <summary>
        /// An information line written only when verbose logging is on.
        /// </summary>
        public static void AddVLine(string Line)
        {
            AddVLine(Line, 1);
        }
        private static void CheckLogfile(long logsize)
        {
            string logFile = null;

            logFile = LogFile;

            FileInfo loginfo = new FileInfo(LogFile);
            if (loginfo.Length > logsize)
            {
                // Replaces the last character of the path with an underscore, so Agent.log rolls
                // over to Agent.lo_. Only this one older copy is kept.
                logFile = logFile.Remove(logFile.Length - 1) + "_";

                FileInfo oldFile = new FileInfo(logFile);
                // Deletes the previous rolled-over copy first so MoveTo does not hit an existing
                // target. The next AddLine then creates a fresh log.
                oldFile.Delete();

                FileInfo currentFile = new FileInfo(LogFile);
                currentFile.MoveTo(logFile);
            }
        }
        public static string LogDate()
        {
            string day;
            string month = null;
            string year = null;

            day = System.DateTime.Now.Day.ToString();
            month = System.DateTime.Now.Month.ToString();
            year = System.DateTime.Now.Year.ToString();

            return month + "-" + day + "-" + year;
        }
        private static void GetCurrentUser()
        {
            CurrentUser = System.Security.Principal.WindowsIdentity.GetCurrent().Name;

            string[] split = CurrentUser.Split('\\');

            CurrentUserName = split[split.Length - 1];
            CurrentUserDomain = String.Join("\\", split, 0, split.Length - 1);
        }
        private static void ReadCommandLines()
        {
            string[] commandLineArgs = Environment.GetCommandLineArgs();

            foreach (string arg in commandLineArgs)
            {
                switch (arg)
                {
                    // Matches only the exact, case-sensitive argument, and the process ends with
                    // exit code 0 as soon as it is seen.
                    case "/Uninstall":
                        Environment.Exit(0);
                        break;
                }
            }
        }
        private static void AddLogIntro()
        {
            string account = null;
            AddLine("::::::::::::::::::::::::::::::::::", 1);
            account = Logger.CurrentUser;
            AddLine("::::::::::::::::::::::::::::::::::", 1);
            AddLine(Logger.ProductName, 1);
            AddLine("Version: " + Logger.Version, 1);
            AddLine("Obvilix Software", 1);
            AddLine(" ", 1);
            AddLine("Date: " + startDate.ToString(), 1);
            AddLine("Current User: " + account, 1);
            AddLine("Computer Name: " + System.Environment.MachineName, 1);
            AddLine(" ", 1);
            AddLine("::::::::::::::::::::::::::::::::::", 1);
        }
        public static void AddLogOutro()
        {
            AddLine("--------", 1);
            AddLine("Done.", 1);
            AddLine("================", 1);
        }
        private static void GetLogFilePath()
        {
            try
            {
                bool hasAccess = false;
                // Uses the ProgramData logs directory when it exists and can be opened for
                // writing. Otherwise it falls back to the temp directory.
                if (Directory.Exists(WmiGlobals.obvilixLogsProgramData))
                {
                    LogFile = Path.Combine(WmiGlobals.obvilixLogsProgramData, LogFileName);
                    hasAccess = VerifyWriteAccess(LogFile);
                    if (!hasAccess)
                    {
                        LogFile = Path.Combine(Path.GetTempPath(), LogFileName);
                    }
                }
                else
                {
                    LogFile = Path.Combine(Path.GetTempPath(), LogFileName);
                }
            }
            catch (Exception ex)
            {
                // LogFile is set before the error is logged, so AddLine has a path to write to.
                LogFile = Path.Combine(Path.GetTempPath(), LogFileName);
                AddLine("Error in GetLogFilePath: " + ex.Message, 3);
            }
        }
        private static bool VerifyWriteAccess(string logFile)
        {
            try
            {
                // OpenOrCreate creates an empty log file as a side effect when none exists. Any
                // exception here means no write access.
                FileStream fs = new FileStream(logFile, FileMode.OpenOrCreate, FileAccess.Write);
                fs.Close();
            }
            catch
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Method to initialize the logger with some minimalistic context data, such as the logfilename and logdirectory
        /// </summary>
        /// <param name="logFileName">
        /// Name of the current logifile `/[name]`
        /// 
        /// The `.log` suffix is applied
        /// </param>
        public static void Initialize(string productName, string logFileName, bool verboseFlag = false)
        {
            Logger.ProductName = productName;
            Verbose = verboseFlag;
            // Appends .log unless the name already ends with it, case-sensitively, so Agent
            // becomes Agent.log but Agent.LOG becomes Agent.LOG.log.
            if (logFileName.EndsWith(".log"))
            {
                LogFileName = logFileName;
            }
            else
            {
                LogFileName = logFileName + ".log";
            }
            // The user must be known and LogFile set before AddLogIntro writes. ReadCommandLines
            // runs last, so an uninstall run still leaves the banner in the log.
            GetCurrentUser();
            GetLogFilePath();
            AddLogIntro();
            ReadCommandLines();

        }
    }

}
