using Microsoft.Extensions.Logging;
using System.Windows;
using System.Windows.Controls;

namespace EvviBex.Node.DeleteFilesOnRestart
{
    /// <summary>
    /// This class represents a DataTemplateSelector, meant for the purpose of
    /// deciding how to display the DFOR UI depending on what type of file is expected.
    /// </summary>
    public class DeleteFilesOnRestartTemplateSelector : DataTemplateSelector
    {
        public DataTemplate LocalFileTemplate { get; set; }
        public DataTemplate AutologinUserFileTemplate { get; set; }

        public DeleteFilesOnRestartTemplateSelector(ILogger<DeleteFilesOnRestartTemplateSelector> logger)
        {
            _logger = logger;
        }

        public DeleteFilesOnRestartTemplateSelector() : base()
        {
            
        }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            _logger?.LogDebug("SelectTemplate() - Start");
            if (item != null)
            {
                _logger?.LogDebug(item.GetType().ToString());
            }
            if (item is AutoLoginUserLocalFile)
            {
                return AutologinUserFileTemplate;
            }
            if (item is LocalFile)
            {
                return LocalFileTemplate;
            }
            return base.SelectTemplate(item, container);
        }

        private readonly ILogger<DeleteFilesOnRestartTemplateSelector> _logger;
    }
}
