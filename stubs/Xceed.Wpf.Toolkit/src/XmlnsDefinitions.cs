// Stand-in for the Extended WPF Toolkit: the XAML namespace its callers use (Obvilix.Core.ConsoleExtension ConditionControl.xaml:
// xmlns:xctk="http://schemas.xceed.com/wpf/xaml/toolkit").
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.xceed.com/wpf/xaml/toolkit", "Xceed.Wpf.Toolkit")]
