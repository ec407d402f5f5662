/*
 * Supplies the data store directory as the folder of the executing assembly, taking its file
 * location and stripping the file name.
 */
using Obvilix.Core.Plugins.Base;

namespace Obvilix.KioskManager.Plugins.Services
{
    public class DataStoreDirectory : IDataStoreDirectory
    {
        public string GetDirectory()
        {
            return System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location);
        }
    }
}
