// Stand-in for Microsoft.Xaml.Behaviors.Wpf: the XAML namespace its callers use (064:
// xmlns:i="http://schemas.microsoft.com/xaml/behaviors").
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://schemas.microsoft.com/xaml/behaviors", "Microsoft.Xaml.Behaviors")]
