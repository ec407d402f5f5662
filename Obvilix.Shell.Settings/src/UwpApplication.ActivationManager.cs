using System.Runtime.InteropServices;

namespace Obvilix.Shell.Settings
{
    public partial class UwpApplication
    {
        /// <summary>
        /// The Windows shell's application activation manager (CLSID_ApplicationActivationManager), created to reach
        /// <see cref="IApplicationActivationManager"/>.
        /// </summary>
        [ComImport]
        [Guid("45BA127D-10A8-46EA-8AB7-56EA9078943C")]
        public class ApplicationActivationManager
        {
        }
    }
}
