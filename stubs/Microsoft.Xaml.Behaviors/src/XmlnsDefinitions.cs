// Stand-in for Microsoft.Xaml.Behaviors.Wpf: the XAML namespace its callers use (Obvilix.RightClickTools.ConsoleExtension.Plugin.ADSecurityGroups:
// xmlns:i="http://schemas.microsoft.com/xaml/behaviors").
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/xaml/behaviors", "Microsoft.Xaml.Behaviors")]
