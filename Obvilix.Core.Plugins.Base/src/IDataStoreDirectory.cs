/*
 * Declares a single method that returns a directory as a string.
 */
namespace Obvilix.Core.Plugins.Base
{
    public interface IDataStoreDirectory
    {
        string GetDirectory();
    }
}
