using System.Runtime.CompilerServices;
using System.Windows;

[assembly: InternalsVisibleTo("Obtato.Tests")]

// The default style of AccordionBar lives in Themes/Generic.xaml of this assembly.
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
