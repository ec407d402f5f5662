using System.Collections.Generic;

namespace Obvilix.Shell.Settings
{
    public class ObvilixShellSettings
    {
        /// <summary>
        /// Applications to launch on start. Default: <seealso cref="System.Collections.Generic.List{IApplication}"/>
        /// </summary>
        public List<IApplication> Applications { get; set; } = new List<IApplication>();

        /// <summary>
        /// Automatically tile all of the applications after launching. Default: false
        /// </summary>
        public bool TileWindows { get; set; } = false;

        /// <summary>
        /// For win32 apps, remove the window chrome. This will disable the ability to resize, move and close the application! Default: false
        /// </summary>
        public bool RemoveWindowBorders { get; set; } = false;

        /// <summary>
        /// Periodically check to see if the process is still running. Default: false
        /// </summary>
        public bool ProcessRunKeys { get; set; } = false;

        /// <summary>
        /// Allowed base URLs that web browsers are allowed to navigate to. Default: empty
        /// </summary>
        public List<string> UrlAllowList { get; set; } = new List<string>();
    }

    [System.Runtime.Serialization.KnownType(typeof(Win32ApplicationData))]
    [System.Runtime.Serialization.KnownType(typeof(UwpApplicationData))]
    public class SerializableObvilixShellSettings
    {
        /// <summary>
        /// Applications to launch on start. Default: <seealso cref="System.Collections.Generic.List{IApplication}"/>
        /// <para>
        /// Application Types of <seealso cref="Win32Application"/> and <seealso cref="UwpApplication"/> are accepted.
        /// </para>
        /// </summary>
        public List<object> Applications { get; set; } = new List<object>();

        /// <summary>
        /// Automatically tile all of the applications after launching. Default: false
        /// </summary>
        public bool TileWindows { get; set; } = false;

        /// <summary>
        /// For win32 apps, remove the window chrome. This will disable the ability to resize, move and close the application! Default: false
        /// </summary>
        public bool RemoveWindowBorders { get; set; } = false;

        /// <summary>
        /// Periodically check to see if the process is still running. Default: false
        /// </summary>
        public bool ProcessRunKeys { get; set; } = false;
        
        /// <summary>
        /// Allowed base URLs that web browsers are allowed to navigate to. Default: empty
        /// </summary>
        public List<string> UrlAllowList { get; set; } = new List<string>();
    }
}
