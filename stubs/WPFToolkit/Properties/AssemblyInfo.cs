// Stand-in for the WPF Toolkit (WPFToolkit.dll): assembly attributes. The XAML namespace
// http://schemas.microsoft.com/wpf/2008/toolkit maps to Microsoft.Windows.Controls, and the
// default styles of the grid's parts live in Themes/Generic.xaml.
using System.Windows;
using System.Windows.Markup;

[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
[assembly: XmlnsDefinition("http://schemas.microsoft.com/wpf/2008/toolkit", "Microsoft.Windows.Controls")]
[assembly: XmlnsPrefix("http://schemas.microsoft.com/wpf/2008/toolkit", "dg")]
