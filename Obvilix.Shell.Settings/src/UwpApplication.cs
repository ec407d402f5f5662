using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using Windows.ApplicationModel;
using Windows.Management.Deployment;

namespace Obvilix.Shell.Settings
{
    public partial class UwpApplication : IApplication
    {
        private int? Pid = null;

        public string BaseApplicationName { get; set; }

        public string BaseUserModel { get; set; }

        public string Arguments { get; set; }

        public int Delay { get; set; }

        public ApplicationCloseBehavior CloseBehavior { get; set; }

        public bool IsRunning()
        {
            if (Pid == null || !Pid.HasValue)
                return false;

            try
            {
                using (var proc = Process.GetProcessById(Pid.Value))
                {
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        public void Run()
        {
            Thread.Sleep(this.Delay);

            // Start
            var packageInfoReference = IntPtr.Zero;
            try
            {
                int errorCode = OpenPackageInfoByFullName(GetFullAppName(this.BaseApplicationName).First(), 0, out packageInfoReference);
                if (errorCode != 0)
                    throw new Win32Exception(errorCode);

                int bufferLength = 0;
                int count;
                GetPackageApplicationIds(packageInfoReference, ref bufferLength, null, out count);
                byte[] buffer = new byte[bufferLength];
                errorCode = GetPackageApplicationIds(packageInfoReference, ref bufferLength, buffer, out count);
                if (errorCode != 0)
                    throw new Win32Exception(errorCode);

                var appIds = Encoding.Unicode.GetString(buffer, IntPtr.Size * count, bufferLength - IntPtr.Size * count).Split('\0');
                var appId = appIds[0];

                if (!string.IsNullOrEmpty(this.BaseUserModel))
                {
                    foreach (var a in appIds)
                    {
                        if (a.Contains(this.BaseUserModel))
                            appId = a;
                    }
                }

                var appManager = (IApplicationActivationManager)new ApplicationActivationManager();
                appManager.ActivateApplication(appId, this.Arguments ?? string.Empty, ActivateOptions.NoErrorUI, out uint pid);

                Pid = (int?)pid;
            }
            finally
            {
                if (packageInfoReference != IntPtr.Zero)
                    ClosePackageInfo(packageInfoReference);
            }
        }

        private IList<string> GetFullAppName(string partialName)
        {
            // Display packages for the current user
            PackageManager pm = new PackageManager();
            var list = new List<string>();
            foreach (Package p in pm.FindPackagesForUser(""))
            {
                if (p.Id.FamilyName.Contains(this.BaseApplicationName))
                    list.Add(p.Id.FullName);
            }

            return list;
        }

        [ComImport]
        [Guid("2e941141-7f97-4756-ba1d-9decde894a3d")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IApplicationActivationManager
        {
            // Activates the specified immersive application for the "Launch" contract, passing the provided arguments
            // string and files (as an IShellItemArray) to the application.  Files can be NULL.
            // Returns S_OK on success, non-error otherwise.
            int ActivateApplication([MarshalAs(UnmanagedType.LPWStr)] string appUserModelId, [MarshalAs(UnmanagedType.LPWStr)] string arguments, ActivateOptions options, out uint processId);

            // Activates the specified immersive application for the "ShareTarget" contract, passing the
            // provided file (as an IShellItemArray) to the application.  Files can be NULL.
            // Returns S_OK on success, non-error otherwise.
            int ActivateForFile([MarshalAs(UnmanagedType.LPWStr)] string appUserModelId, IntPtr pShelItemArray, [MarshalAs(UnmanagedType.LPWStr)] string verb, out uint processId);

            // Activates the specified immersive application for the "Protocol" contract, passing the provided arguments
            // string and files (as an IShellItemArray) to the application.  Files can be NULL.
            // Returns S_OK on success, non-error otherwise.
            int ActivateForProtocol([MarshalAs(UnmanagedType.LPWStr)] string appUserModelId, IntPtr pShelItemArray, [MarshalAs(UnmanagedType.LPWStr)] string verb, out uint processId);
        }

        public enum ActivateOptions
        {
            None = 0x00000000,      // No flags.
            DesignMode = 0x00000001,      // The application is being activated for design mode, and thus will not be able to
                                          // to create an immersive window.  Design mode is used when an application is loaded into
                                          // the designer's process for rendering within the designer.  Normally, the application
                                          // would be activated using a different provider (like ILaunch).
            NoErrorUI = 0x00000002,      // Do not show an error dialog if the app fails to activate.                                
            NoSplashScreen = 0x00000004,      // Do not show the splash screen when activating the app.
        }

        [DllImport("kernel32")]
        public static extern int OpenPackageInfoByFullName([MarshalAs(UnmanagedType.LPWStr)] String fullName, uint reserved, out IntPtr packageInfo);
        [DllImport("kernel32")]
        public static extern int GetPackageApplicationIds(IntPtr pir, ref Int32 bufferLength, byte[] buffer, out Int32 count);
        [DllImport("kernel32")]
        public static extern int ClosePackageInfo(IntPtr pir);
    }

    public class UwpApplicationData
    {
        public string BaseApplicationName { get; set; }

        public string BaseUserModel { get; set; }

        public string Arguments { get; set; }

        public int Delay { get; set; }

        public ApplicationCloseBehavior CloseBehavior { get; set; }
    }

    public class UwpApplicationWindows7 : IApplication
    {
        public ApplicationCloseBehavior CloseBehavior { get; set; }

        public bool IsRunning()
        {
            return true;
        }

        public void Run()
        {
            // nothing since it won't run on windows 7
        }
    }
}
