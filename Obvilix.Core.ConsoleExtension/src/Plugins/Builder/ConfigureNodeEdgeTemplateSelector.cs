using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder
{
    public class ConfigureNodeEdgeTemplateSelector : DataTemplateSelector
    {
        public DataTemplate NodeTemplate { get; set; }

        public DataTemplate StartNodeTemplate { get; set; }

        public DataTemplate EdgeTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            if (item is GBEdge)
            {
                return this.EdgeTemplate;
            }

            if (item is GBNode node)
            {
                if (node.IsStartNode)
                {
                    return this.StartNodeTemplate;
                }
                else
                {
                    return this.NodeTemplate;
                }
            }

            return base.SelectTemplate(item, container);
        }
    }
}
