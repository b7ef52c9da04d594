// Stand-in for Infragistics WPF (assembly attributes): maps the XAML namespace the views use
// (xmlns:igDP="http://infragistics.com/DataPresenter") onto the stand-in's DataPresenter types.
using System.Reflection;
using System.Windows;
using System.Windows.Markup;

[assembly: AssemblyTitle("InfragisticsWPF (stand-in)")]
[assembly: AssemblyVersion("1.0.0.0")]
[assembly: XmlnsDefinition("http://infragistics.com/DataPresenter", "Infragistics.Windows.DataPresenter")]
[assembly: XmlnsPrefix("http://infragistics.com/DataPresenter", "igDP")]
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
