using EvviBex.Models;

namespace EvviBex.Node.DeleteFilesOnRestart
{
    public interface ILocalFile : ILocalFileData
    {
        string GetPath();
    }
}
