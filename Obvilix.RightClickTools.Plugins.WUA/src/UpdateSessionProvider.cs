/*
 * Supplies Windows Update sessions to the agent plugins, creating a fresh COM object on every
 * call.
 */
using System;
using System.Runtime.InteropServices;
using Obvilix.RightClickTools.Plugins.WUA.Abstractions;

namespace Obvilix.RightClickTools.Plugins.WUA
{
    public class UpdateSessionProvider : IUpdateSessionProvider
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
            // Instantiates the COM class by its CLSID and casts it to UpdateSession; a failed cast
            // throws.
            return (WUApiLib.UpdateSession)Activator.CreateInstance(Marshal.GetTypeFromCLSID(new Guid("4CB43D7F-7EEE-4906-8698-60DA1C38F2FE")));
        }
    }
}
