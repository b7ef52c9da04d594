using System.Windows;

// 既定スタイル（Themes/Generic.xaml）はこのアセンブリにある
[assembly: ThemeInfo(ResourceDictionaryLocation.None, ResourceDictionaryLocation.SourceAssembly)]
