// Namespaces that files of this part name in using directives but take no type from. They are
// declared here, empty, so those directives resolve:
//   Interface.Function.Localize, Library.UserCtrl: IShinkokuSakimonoFuhyoView.cs
//   Kaikei.Library.Expression.Commands, Library.Output: IShinkokuSakimonoFuhyoViewPresenter.cs
//   Library.UIModels, Controllers: Page1/SakimonoFuhyoPage1PagePresenter.cs
//   Library.UserCtrls.PrintForm: Page1/SakimonoFuhyoPage1View.cs
namespace Obtato.Kaikei.Shotoku.Interface.Function.Localize { }
namespace Obtato.Kaikei.Shotoku.Library.UserCtrl { }
namespace Obtato.Kaikei.Library.Expression.Commands { }
namespace Obtato.Kaikei.Shotoku.Library.Output { }
namespace Obtato.Kaikei.Shotoku.Library.UIModels { }
namespace Obtato.Kaikei.Shotoku.Controllers { }
namespace Obtato.Kaikei.Shotoku.Library.UserCtrls.PrintForm { }
