using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows;

[assembly: AssemblyTitle("CommonApp.WPF.Control.Misc")]
[assembly: InternalsVisibleTo("Obtato.Tests")]

// The controls' default templates live in Themes/Generic.xaml of this assembly.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
