using Obvilix.Core.Plugins.BuilderAction.Abstractions.BuilderGraph;
using System;
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder.Controls.Inputs
{
    public class CustomInputDataTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            FrameworkElement element = container as FrameworkElement;
            DataTemplate template = null;
            if (element != null && item != null && item is InputParameterBuilder)
            {
                InputParameterBuilder inputParameter = item as InputParameterBuilder;


                template = element.TryFindResource(inputParameter.Type.ToString()) as DataTemplate;
                if(template == null)
                {
                    template = element.TryFindResource("System.String") as DataTemplate;
                }
            }

            return template;
        }
    }
}
