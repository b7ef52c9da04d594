// Namespaces that files of this part name in using directives but take no type from. They are
// declared here, empty, so those directives resolve:
//   Data.ToroKihon: Obtato/Kaikei/Shotoku/UIModules/S_JotoSt/ShinkokuJotoShotokuModule.cs
//   Library.Infrastructure.Controls, Library.Infrastructure.Utility: TochiTatePage4PagePresenter.cs,
//     Page4/*Layer.xaml.cs
//   Library.CommonLogic, Library.CommonLogic.Kinyu, Library.Tanaoroshi, CommonApp.WPF.Control.Misc,
//     CommonApp.Types.Utilities: Page1/TochiTatePage1View.xaml.cs, Page5_2/TochiTatePage5_2View.xaml.cs
//   Obtato.CommonApp.WPF.Control, Obtato.CommonApp.WPF.Control.Types(.LED): Page2/FormLayer.xaml.cs,
//     Page5_2/InputLayer.xaml.cs
//   Obtato.CommonApp.Interface, Library.PrintDocument: Page3/TochiTatePage3View.xaml.cs
//   Library.Selector, Library.Helper, S_JotoSt.ViewModel: ShinkokuJotoShotokuView.xaml.cs
namespace Obtato.Kaikei.Shotoku.Data.ToroKihon { }
namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Controls { }
namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Utility { }
namespace Obtato.Kaikei.Shotoku.Library.CommonLogic.Kinyu { }
namespace Obtato.Kaikei.Shotoku.Library.Tanaoroshi { }
namespace Obtato.Kaikei.Shotoku.Library.PrintDocument { }
namespace Obtato.Kaikei.Shotoku.Library.Selector { }
namespace Obtato.Kaikei.Shotoku.Library.Helper { }
namespace Obtato.Kaikei.Shotoku.UIModules.S_JotoSt.ViewModel { }
namespace Obtato.CommonApp.WPF.Control.Types.LED { }
namespace Obtato.CommonApp.Interface { }
namespace CommonApp.WPF.Control.Misc { }
namespace CommonApp.Types.Utilities { }
