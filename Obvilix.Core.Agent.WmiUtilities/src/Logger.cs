/*
 * Writes timestamped lines to one log file in a "<![LOG[...]LOG]!>" line format, using static
 * state shared by every method: the log path, the product name, the Windows user and the start
 * time. Initialize must run first, because it sets LogFileName and LogFile, which every write
 * needs, and then writes an intro banner. After that, AddLine, AddVLine, FillLine and AddLogOutro
 * all append through AddLine. Each AddLine call opens the file, appends one line, closes it, and
 * then rolls the file over once it passes 2,000,000 bytes. The Verbose flag decides whether
 * AddVLine writes anything.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.IO;
using System.Management;
using System.Security.Principal;
using System.Reflection;

namespace Obvilix.Core.Agent.WmiUtilities
{
    public class Logger
    {
        public static string CurrentUser { get; private set; }
        public static string CurrentUserDomain { get; private set; }
        public static string CurrentUserName { get; private set; }
        public static string ExecutionDate { get; private set; }
        public static string LogFile { get; private set; }
        public static string LogFileName { get; private set; }
        public static string Version { get { return version.ToString(); } }
        public static bool Verbose { get; set; }
        public static string Component { get; set; }
        public static string ProductName { get; private set; }
        /// <summary>
        /// Read once from the executing assembly; the Version property turns it into a string for
        /// the intro banner.
        /// </summary>
        private static Version version = Assembly.GetExecutingAssembly().GetName().Version;
        /// <summary>
        /// Captured when the class is first used, not when Initialize runs; both the intro "Date:"
        /// line and ExecutionDate come from it.
        /// </summary>
        private static DateTime startDate = DateTime.Now;

        /// <summary>
        /// Builds a separator of Count copies of Character, so ('=', 1) writes 80 '=' characters as
        /// a type-1 line.
        /// </summary>
        public static void FillLine(char Character, int Type, int Count = 80)
        {
            StringBuilder RetVal = new StringBuilder();

            for (int i = 0; i < Count; i++)
            {
                RetVal.Append(Character);
            }

            AddLine(RetVal.ToString(), Type, "");
        }

        public static void AddLine()
        {
            AddLine(string.Empty, 1, "");
        }

        public static void AddLine(string Line, int Type, string component = "")
        {
            // An empty or null argument falls back to the static Component property, so callers
            // can set the component once.
            component = string.IsNullOrEmpty(component) ? Component : component;

            String Thread = null;
            String File = null;
            String Seconds = null;
            String Minutes = null;
            String TheHours = null;
            int Logsize = 0;

            DateTime TheTime = DateTime.Now;

            String Message = Line;

            // Write warning and error messages in the log the have been input in the function call
            if (Type == 2)
            {
                Message = "WARNING: " + Message;
            }

            // Write warning and error messages in the log the have been input in the function call
            if (Type == 3)
            {
                Message = "ERROR: " + Message;
            }

            // Replace all "FAIL*" in the message with "F-A-I-L*"
            if (Type != 3)
            {
                // Matching ignores case and has no word boundary, so "Failed" becomes
                // "[F-A-I-L]ed". Type-3 lines are skipped, so error text keeps the word.
                Message = Regex.Replace(Message, "fail", "[F-A-I-L]", RegexOptions.IgnoreCase);
            }

            // OpenOrCreate does not truncate the file, and the seek to the end makes this an
            // append. LogFile must already be set, which Initialize does.
            StreamWriter Writer = new StreamWriter(new FileStream(LogFile, FileMode.OpenOrCreate, FileAccess.Write));
            Writer.BaseStream.Seek(0, SeekOrigin.End);

            Thread = "0";
            File = "";
            Logsize = 2000000;
            TheHours = TheTime.Hour.ToString();
            Minutes = TheTime.Minute.ToString();
            Seconds = TheTime.Second.ToString();

            // Time parts are not zero-padded: hour 9, minute 5, second 3 gives "9:5:3.000+240".
            Writer.WriteLine("<![LOG[" + Message + "]LOG]!>" + "<time=\"" + TheHours + ":" + Minutes + ":" + Seconds + ".000+240\" " + "date=\"" + LogDate() + "\" " + "component=\"" + component + "\" " + "context=\"\" " + "type=\"" + Type.ToString() + "\" " + "thread=\"" + Thread + "\" " + "file=\"" + File + "\">");
            Writer.Close();
            // Runs after Close so that FileInfo reads the length including the line just written.
            CheckLogfile(Logsize);
        }

        public static void AddVLine(string Line, int Type)
        {
            if (Verbose == true)
            {
                AddLine(Line, Type, "");
            }
        }

        private static void CheckLogfile(long logsize)
        {
            String ThefilePath;

            ThefilePath = LogFile;

            FileInfo ALog = new FileInfo(LogFile);

            if (ALog.Length > logsize)
            {
                // Replaces the last character of the path with "_", so "C:\Logs\Agent.log" rolls
                // over to "C:\Logs\Agent.lo_", and any earlier rollover file is deleted first.
                ThefilePath = ThefilePath.Remove(ThefilePath.Length - 1) + "_";
                FileInfo ANewLog = new FileInfo(ThefilePath);
                ANewLog.Delete();
                FileInfo OldLog = new FileInfo(LogFile);
                OldLog.MoveTo(ThefilePath);
            }

        }

        public static string LogDate()
        {
            String TheDay;
            String TheMonth = null;
            String TheYear = null;

            TheDay = DateTime.Now.Day.ToString();
            TheMonth = DateTime.Now.Month.ToString();
            TheYear = DateTime.Now.Year.ToString();

            return TheMonth + "-" + TheDay + "-" + TheYear;
        }

        private static void GetCurrentUser()
        {
            CurrentUser = WindowsIdentity.GetCurrent().Name;
            string[] tempArray = CurrentUser.Split('\\');
            CurrentUserName = tempArray[tempArray.Length - 1];
            CurrentUserDomain = string.Join("\\", tempArray, 0, tempArray.Length - 1);
        }

        private static void ReadCommandLines()
        {
            String[] args = Environment.GetCommandLineArgs();

            foreach (String AnArgument in args)
            {
                // Runs after Initialize has written the intro, so the log shows a banner for an
                // /Uninstall run before the process exits with code 0.
                if (AnArgument == "/Uninstall")
                {
                    Environment.Exit(0);
                }
            }
        }

        private static void AddLogIntro()
        {
            String TheUser = null;

            AddLine("::::::::::::::::::::::::::::::::::", 1, "");
            TheUser = CurrentUser;
            AddLine("::::::::::::::::::::::::::::::::::", 1, "");
            AddLine(ProductName, 1, "");
            AddLine("Version: " + Version, 1, "");
            AddLine("Obvilix Software", 1, "");
            AddLine(" ", 1, "");
            AddLine("Date: " + startDate.ToString(), 1, "");
            AddLine("Current User: " + TheUser, 1, "");
            AddLine("Computer Name: " + Environment.MachineName, 1, "");
            AddLine(" ", 1, "");
            AddLine("::::::::::::::::::::::::::::::::::", 1, "");
        }

        public static void AddLogOutro()
        {
            AddLine("--------", 1, "");
            AddLine("Done.", 1, "");
            AddLine("================", 1, "");
        }

        private static void GetLogFilePath()
        {
            try
            {
                // The temp-folder path is set first, so a failed write probe can still log through
                // AddLine to that fallback.
                if (Directory.Exists(WmiGlobals.obvilixLogsProgramData))
                {
                    LogFile = Path.Combine(Path.GetTempPath(), LogFileName);
                    if (VerifyWriteAccess(Path.Combine(WmiGlobals.obvilixLogsProgramData, LogFileName)))
                    {
                        LogFile = Path.Combine(WmiGlobals.obvilixLogsProgramData, LogFileName);
                    }
                }
                else
                {
                    LogFile = Path.Combine(Path.GetTempPath(), LogFileName);
                } 
            }

            catch (Exception ex)
            {
                AddLine("Error in GetLogFilePath: " + ex.Message, 3);
            }
        }

        /// <summary>
        /// Probing creates the file if absent; a failure is logged through AddLine, which uses the
        /// fallback path already set in LogFile.
        /// </summary>
        private static bool VerifyWriteAccess(string logFile)
        {
            try
            {
                new FileStream(logFile, FileMode.OpenOrCreate, FileAccess.Write).Close();
            }
            catch
            {
                AddLine("Current User does not have permissions to Local SMS Path.", 1);
                return false;
            }
            return true;
        }

        public static void Initialize(string productName, string logFileName, bool verboseFlag = false)
        {
            ProductName = productName;
            Verbose = verboseFlag;

            // The check is case-sensitive, so "Agent.LOG" becomes "Agent.LOG.log".
            if (logFileName.EndsWith(".log"))
            {
                LogFileName = logFileName;
            }
            else
            {
                LogFileName = logFileName + ".log";
            }

            // The order matters: the intro needs CurrentUser and LogFile, so both are set before
            // AddLogIntro runs.
            GetCurrentUser();
            GetLogFilePath();
            AddLogIntro();
            ReadCommandLines();
            // DMTF is the datetime string format used by WMI.
            ExecutionDate = ManagementDateTimeConverter.ToDmtfDateTime(startDate);
        }
    }
}
