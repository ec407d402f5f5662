// Stand-in for the Extended WPF Toolkit (Xceed.Wpf.Toolkit): a button with a drop-down part. Written from Obvilix.Core.ConsoleExtension's
// ConditionControl: in XAML Content, Command, DropDownContent (a panel of buttons), layout properties and x:Name; in
// code DataContext and IsOpen = false (the caller closes the drop-down after a choice). The main part runs Command;
// the arrow part opens DropDownContent in a popup below the button.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace Xceed.Wpf.Toolkit
{
    [TemplatePart(Name = "PART_Popup", Type = typeof(System.Windows.Controls.Primitives.Popup))]
    public class SplitButton : Button
    {
        public static readonly DependencyProperty DropDownContentProperty = DependencyProperty.Register(
            nameof(DropDownContent), typeof(object), typeof(SplitButton));

        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register(
            nameof(IsOpen), typeof(bool), typeof(SplitButton),
            new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        // The look: the content part and a toggle arrow side by side, the popup with DropDownContent under them.
        private const string TemplateXaml =
            "<ControlTemplate xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'>" +
            "  <Grid>" +
            "    <Border Background='{Binding Background, RelativeSource={RelativeSource TemplatedParent}}'" +
            "            BorderBrush='{Binding BorderBrush, RelativeSource={RelativeSource TemplatedParent}}'" +
            "            BorderThickness='{Binding BorderThickness, RelativeSource={RelativeSource TemplatedParent}}'>" +
            "      <DockPanel>" +
            "        <ToggleButton DockPanel.Dock='Right' Padding='4,0' Focusable='False'" +
            "                      IsChecked='{Binding IsOpen, Mode=TwoWay, RelativeSource={RelativeSource TemplatedParent}}'>" +
            "          <Path Data='M0,0 L6,0 3,4 Z' Fill='Black' VerticalAlignment='Center'/>" +
            "        </ToggleButton>" +
            "        <ContentPresenter Margin='{Binding Padding, RelativeSource={RelativeSource TemplatedParent}}'" +
            "                          Content='{Binding Content, RelativeSource={RelativeSource TemplatedParent}}'" +
            "                          HorizontalAlignment='Center' VerticalAlignment='Center'/>" +
            "      </DockPanel>" +
            "    </Border>" +
            "    <Popup x:Name='PART_Popup' xmlns:x='http://schemas.microsoft.com/winfx/2006/xaml' Placement='Bottom' StaysOpen='False'" +
            "           IsOpen='{Binding IsOpen, Mode=TwoWay, RelativeSource={RelativeSource TemplatedParent}}'>" +
            "      <Border Background='White' BorderBrush='Gray' BorderThickness='1'>" +
            "        <ContentPresenter Content='{Binding DropDownContent, RelativeSource={RelativeSource TemplatedParent}}'/>" +
            "      </Border>" +
            "    </Popup>" +
            "  </Grid>" +
            "</ControlTemplate>";

        private static ControlTemplate _template;

        public SplitButton()
        {
            Template = _template ?? (_template = (ControlTemplate)XamlReader.Parse(TemplateXaml));
            Padding = new Thickness(6, 2, 6, 2);
        }

        /// <summary>What the drop-down part shows.</summary>
        public object DropDownContent
        {
            get => GetValue(DropDownContentProperty);
            set => SetValue(DropDownContentProperty, value);
        }

        /// <summary>Whether the drop-down part is open.</summary>
        public bool IsOpen
        {
            get => (bool)GetValue(IsOpenProperty);
            set => SetValue(IsOpenProperty, value);
        }
    }
}
