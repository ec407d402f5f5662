using EvviBex.Models;

namespace EvviBex.Node.DeleteFilesOnRestart
{
    public class LocalFile : LocalFileData, ILocalFile
    {
        public LocalFile(LocalFileData data)
        {
            DisplayName = data.DisplayName;
            Name = data.Name;
            Path = data.Path;
        }

        public LocalFile()
        {
        }

        public string GetPath()
        {
            return Path;
        }

        public LocalFileData ToLocalFileData()
        {
            return new LocalFileData
            {
                DisplayName = DisplayName,
                Name = Name,
                Path = Path
            };
        }
    }
}
