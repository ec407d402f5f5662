/*
 * Backs the main menu, whose About and ConfigureTools commands each start a plugin through the
 * injected executor.
 */
namespace Obvilix.Core.ConsoleExtension.Shared.UI
{
    using Obvilix.Core.ConsoleExtension.Plugin.About;
    using Obvilix.Core.ConsoleExtension.Plugin.Configure;
    using Obvilix.Core.ConsoleExtension.Services;
    using Obvilix.Windows.Input;

    public class MainMenuViewModel : IMainMenuViewModel
    {
        private readonly IPluginExecutor _pluginExecutor;

        public MainMenuViewModel(IPluginExecutor pluginExecutor)
        {          
            ConfigureTools = new Command(ConfigureToolsImpl);          
            Exit = new Command(ExitImpl);        
            About = new Command(AboutImpl);
            // The command delegates read _pluginExecutor only when run, so it may be assigned
            // after they are created.
            _pluginExecutor = pluginExecutor;
        }

        public Command About { get; }

        public Command ConfigureTools { get; }

        public Command Exit { get; set; }

        private void AboutImpl()
        {
            // Start takes the plugin type as its generic argument; nothing else is passed in.
            _pluginExecutor.Start<AboutPlugin>();
        }

        private void ConfigureToolsImpl()
        {
            _pluginExecutor.Start<ConfigurePlugin>();
        }

        private void ExitImpl()
        {
        }
    }
}
