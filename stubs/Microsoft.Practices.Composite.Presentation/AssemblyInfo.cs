// Stand-in for Prism 2 (Microsoft.Practices.Composite.Presentation): the XAML namespace
// http://www.codeplex.com/CompositeWPF, under which XAML names RegionManager.RegionName.
using System.Windows.Markup;

[assembly: XmlnsDefinition("http://www.codeplex.com/CompositeWPF", "Microsoft.Practices.Composite.Presentation.Regions")]
