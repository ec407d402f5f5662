// Stand-in for AvalonEdit: the XAML namespace its callers use (Obvilix.Core.ConsoleExtension PowerShellScriptControl.xaml:
// xmlns:avalonedit="http://icsharpcode.net/sharpdevelop/avalonedit").
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://icsharpcode.net/sharpdevelop/avalonedit", "ICSharpCode.AvalonEdit")]
