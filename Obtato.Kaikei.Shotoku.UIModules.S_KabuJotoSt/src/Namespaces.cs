// Namespaces that files of this part name in using directives but take no type from. They are
// declared here, empty, so those directives resolve:
//   Library.Scripts, Library.Unity: ShinkokuJotoView.xaml.cs
//   Obtato.Kaikei.Shotoku.ViewModel: Page1/InputLayer.xaml.cs
//   UIModules.ShoriWindow, Library.Enums, UIModules.Base.PageList, Library.ToolKit.FormSwicher:
//     Page1/JotoPage1View.xaml.cs
namespace Obtato.Kaikei.Shotoku.Library.Scripts { }
namespace Obtato.Kaikei.Shotoku.Library.Unity { }
namespace Obtato.Kaikei.Shotoku.ViewModel { }
namespace Obtato.Kaikei.Shotoku.UIModules.ShoriWindow { }
namespace Obtato.Kaikei.Shotoku.Library.Enums { }
namespace Obtato.Kaikei.Shotoku.UIModules.Base.PageList { }
namespace Obtato.Kaikei.Shotoku.Library.ToolKit.FormSwicher { }
