using System;
using System.Windows;
using System.Windows.Controls;

namespace Obvilix.Core.ConsoleExtension.Plugins.Builder
{
    /// <summary>
    /// Picks the editor of a constant input value from the parameter's type (set by
    /// <c>BuilderInputParameterControl</c> when the selected parameter changes).
    /// </summary>
    public class BuilderInputParameterTemplateSelector : DataTemplateSelector
    {
        public Type Type { get; set; }

        public DataTemplate BooleanTemplate { get; set; }

        public DataTemplate EnumTemplate { get; set; }

        public DataTemplate TextTemplate { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            var type = Nullable.GetUnderlyingType(Type ?? typeof(string)) ?? Type ?? typeof(string);

            if (type == typeof(bool) && BooleanTemplate != null)
                return BooleanTemplate;

            if (type.IsEnum && EnumTemplate != null)
                return EnumTemplate;

            return TextTemplate ?? base.SelectTemplate(item, container);
        }
    }
}
