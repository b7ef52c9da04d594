// Namespaces that files of this part name in using directives but take no type from. They are
// declared here, empty, so those directives resolve:
//   Library.Models, Library.ToolKit.Print, Library.UserCtrls.ExtendedAdorners: ShinkokuFuhyoViewPresenter.cs
//   Library.Presenter: Page1/FuhyoPage1PagePresenter.cs, Page1/InputLayer.xaml.cs
//   Library.Windows.Prefix: Page1/InputLayer.xaml.cs
//   Library.Infrastructure.Serialization, Library.Infrastructure.BizLogic, CommonApp.WPF.Control.Dialog: Page1/FuhyoPage1View.xaml.cs
//   Library.Expression.BizLogic: Page1/StaticLayer.xaml.cs
namespace Obtato.Kaikei.Shotoku.Library.Models { }
namespace Obtato.Kaikei.Shotoku.Library.ToolKit.Print { }
namespace Obtato.Kaikei.Shotoku.Library.UserCtrls.ExtendedAdorners { }
namespace Obtato.Kaikei.Shotoku.Library.Presenter { }
namespace Obtato.Kaikei.Shotoku.Library.Windows.Prefix { }
namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Serialization { }
namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.BizLogic { }
namespace Obtato.CommonApp.WPF.Control.Dialog { }
namespace Obtato.Kaikei.Shotoku.Library.Expression.BizLogic { }
