using System;
using System.Runtime.InteropServices;

namespace Obvilix.RightClickTools.Plugins.WUA
{
    public class UpdateSessionProvider
    {
        public UpdateSessionProvider()
        {

        }

        /// <summary>
        /// Returns a session creator.
        /// </summary>
        /// <returns>IUpdateSession</returns>
        public WUApiLib.UpdateSession GetSession()
        {
            return (WUApiLib.UpdateSession)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("4CB43D7F-7EEE-4906-8698-60DA1C38F2FE")));
        }
    }
}
