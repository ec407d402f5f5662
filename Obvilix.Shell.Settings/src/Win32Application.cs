using PInvoke;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace Obvilix.Shell.Settings
{
    /// <summary>
    /// Represents a primary Win32 Application to be launched when starting up.
    /// </summary>
    public class Win32Application : IApplication, IDisposable
    {
        public const string Chrome = "chrome";

        public const string Edge = "msedge";

        public const string Firefox = "firefox";

        public const string InternetExplorer = "iexplore";

        /// <summary>
        /// Path to the executable to run.
        /// </summary>
        public string FileName { get; set; }

        /// <summary>
        /// Any other arguments to pass to the executable at the command line when launching.
        /// </summary>
        public string Arguments { get; set; }

        /// <summary>
        /// Name of the process to check after launch.
        /// If left empty, this will check that the true process is still running.
        /// </summary>
        public string ProcessName { get; set; }

        public ApplicationCloseBehavior CloseBehavior { get; set; }

        public ProcessWindowStyle WindowStyle { get; set; }

        public int LaunchDelay { get; set; }

        private bool _disposed;
        private Process _process;

        /// <summary>
        /// Check if the <seealso cref="Process"/> is currently running.
        /// If <seealso cref="ProcessName"/> is provided, the process list will be checked.
        /// If no <seealso cref="ProcessName"/> is provided, the first process launched will be checked.
        /// </summary>
        public bool IsRunning()
        {
            // use the hooked process
            if (string.IsNullOrEmpty(ProcessName))
            {
                if (_process != null)
                {
                    try
                    {
                        using (Process runningProcess = Process.GetProcessById(_process.Id))
                        {
                            if (runningProcess != null)
                            {
                                return true;
                            }
                        }
                    }
                    catch
                    {
                    }
                }

                return false;
            }
            else
            {
                // chrome spawns additional processes to the watching process (on open)
                // check that for a running instance if chrome was opened
                if (ProcessName.Contains(Chrome) || ProcessName.Contains(Edge))
                {
                    var processes = Process.GetProcessesByName(ProcessName).Where(x => x.SessionId == Process.GetCurrentProcess().SessionId && x.MainWindowHandle != IntPtr.Zero).ToArray();

                    var windowFound = false;
                    User32.EnumWindows((hwnd, lParam) =>
                    {
                        if (processes.Any(x => x.MainWindowHandle == hwnd))
                            windowFound = true;
                        return true;
                    }, IntPtr.Zero);

                    return windowFound;
                }

                foreach (var proc in Process.GetProcesses())
                {
                    var processName = proc?.ProcessName;
                    if (!string.IsNullOrEmpty(processName) && processName.Contains(ProcessName))
                        return true;
                }

                return false;
            }
        }

        public void Run()
        {
            var startInfo = new ProcessStartInfo
            {
                FileName = FileName,
                Arguments = Arguments,
                WindowStyle = WindowStyle
            };

            Thread.Sleep(LaunchDelay);

            try
            {
                _process?.Dispose();
            }
            catch { }

            _process = Process.Start(startInfo);

            // at least a few tries
            for (int i = 0; !IsRunning() && i < 15; i++)
            {
                Thread.Sleep(100);
            }
        }

        public virtual void Dispose()
        {
            if (_disposed) return;
            _disposed = true;

            _process?.Dispose();
        }

        protected virtual void ThrowIfDisposed()
        {
            if (_disposed)
                throw new ObjectDisposedException(GetType().FullName);
        }
    }

    public class Win32ApplicationData
    {
        public string FileName { get; set; }

        public string Arguments { get; set; }

        public string ProcessName { get; set; }

        public ApplicationCloseBehavior CloseBehavior { get; set; }

        public ProcessWindowStyle WindowStyle { get; set; }

        public int LaunchDelay { get; set; }
    }
}
