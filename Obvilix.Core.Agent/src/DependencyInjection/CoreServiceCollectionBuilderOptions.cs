namespace Obvilix.Core.Agent.DependencyInjection
{
    public class CoreServiceCollectionBuilderOptions : ICoreServiceCollectionBuilderOptions
    {
        public string DatabasePath { get; set; }

        public string DatabaseDirectory { get; set; }
    }
}
