/*
 * Backs a XAML control that lets the user pick an installed app package and one of its application
 * IDs for a UwpShell. The constructor makes the control its own binding source and fills Packages
 * once, sorted by package name. Choosing a package writes its name into the bound Shell and
 * reloads AppUserIds through the kernel32 package-info calls. It then resets the selected index to
 * the first ID.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System.Collections.ObjectModel;
using EvviBex.Models;
using System.CodeDom.Compiler;
using global::Windows.ApplicationModel;
using global::Windows.Management.Deployment;

namespace EvviBex.Node.ShellReplacement
{
    /// <summary>
    /// Interaction logic for UwpShellUserControl.xaml
    /// </summary>
    public partial class UwpShellUserControl : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Registered as a dependency property so Shell can be bound from XAML; the SelectedPackage
        /// setter reads it.
        /// </summary>
        public static DependencyProperty ShellProperty = DependencyProperty.Register("Shell", typeof(UwpShell), typeof(UwpShellUserControl));

        private int _selectedAppUserIdIndex;
        private Package? _selectedPackage;

        public Package? SelectedPackage
        {
            get => _selectedPackage;
            set
            {
                _selectedPackage = value;
                // Without a Shell nothing is written, and AppUserIds keeps its old contents.
                if(this.Shell != null)
                {
                    this.Shell.BaseApplicationName = _selectedPackage?.Id?.Name;
                    this.GetUserModel(_selectedPackage?.Id?.FullName);
                }
            }
        }
        public int SelectedAppUserIdIndex
        {
            get => _selectedAppUserIdIndex;
            set
            {
                _selectedAppUserIdIndex = value;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(SelectedAppUserIdIndex)));
            }
        }

        public UwpShell? Shell { get => this.GetValue(ShellProperty) as UwpShell; set => this.SetValue(ShellProperty, value); }
        public ObservableCollection<Package> Packages { get; set; } = new ObservableCollection<Package>();
        public ObservableCollection<string> AppUserIds { get; set; } = new ObservableCollection<string>();

        public UwpShellUserControl()
        {
            this.InitializeComponent();
            this.Root.DataContext = this;

            var packages = new PackageManager().FindPackagesForUser(string.Empty).ToList();
            foreach (var p in packages.OrderBy(p => p.Id.Name))
            {
                this.Packages.Add(p);
            }
        }
        public event PropertyChangedEventHandler? PropertyChanged;

        private void GetUserModel(string? appFullName)
        {

            try
            {
                this.AppUserIds.Clear();
                IntPtr pir = IntPtr.Zero;
                OpenPackageInfoByFullName(appFullName, 0, out pir);
                int bufferLength = 0;
                int count;
                // The first call passes no buffer and only reports the needed byte length in
                // bufferLength; the second call fills a buffer of that size.
                GetPackageApplicationIds(pir, ref bufferLength, null, out count);
                byte[] buffer = new byte[bufferLength];
                GetPackageApplicationIds(pir, ref bufferLength, buffer, out count);
                // The package info is closed once the buffer is filled; decoding then works only
                // on the managed copy.
                if (pir != IntPtr.Zero)
                {
                    ClosePackageInfo(pir);
                }

                // The buffer holds count pointers followed by the IDs as UTF-16 text, so decoding
                // starts past the pointers: with 8-byte pointers and count 2 it starts at byte 16.
                string appIds = Encoding.Unicode.GetString(buffer, IntPtr.Size * count, bufferLength - IntPtr.Size * count);
                // The IDs are separated by NUL characters; empty pieces, such as the one after the
                // last NUL, are skipped.
                foreach (string appId in appIds.Split('\0'))
                {
                    if (!string.IsNullOrEmpty(appId))
                    {
                        this.AppUserIds.Add(appId);
                    }
                }

                // The setter raises PropertyChanged so the view selects the first ID of the new
                // list.
                this.SelectedAppUserIdIndex = 0;
            }
            catch
            {
                // ignore silently
            }
        }

        /// <summary>
        /// Opens a package-info handle from the package full name; the handle is released with
        /// ClosePackageInfo.
        /// </summary>
        [DllImport("kernel32")]
        public static extern int OpenPackageInfoByFullName(
                 [MarshalAs(UnmanagedType.LPWStr)] string fullName,
                 uint reserved,
                 out IntPtr packageInfo);

        /// <summary>
        /// Called twice by GetUserModel: once to size the buffer and once to fill it.
        /// </summary>
        [DllImport("kernel32")]
        public static extern int GetPackageApplicationIds(
            IntPtr pir,
            ref int bufferLength,
            byte[] buffer,
            out int count);

        [DllImport("kernel32")]
        private static extern int ClosePackageInfo(IntPtr packageInfoReference);
    }
}
