namespace EvviBex.Node.DeleteFilesOnRestart
{
    public class StartupShutdownScript
    {
        public string FilePath { get; set; }
        public string Parameters { get; set; }
    }
}
