// Namespaces that files of this part name in using directives but take no type from. They are
// declared here, empty, so those directives resolve:
//   Library.Common.Parameter, Infrastructure.Repository, Library.Models.Common,
//   Library.Service.BusinessLogic(.ValueObject), Library.Service.ValueObject, UserCtrls.ListView,
//   UserCtrls.Tabs, UIModules.Print.Model: B_NogyoView.cs, B_NogyoViewPresenter.cs, Page4/B_NogyoPage4.xaml.cs
//   Infrastructure.BindingValidator, Infrastructure.Mediator, Library.Service.PrintLogic,
//   Print.OutputDevice.Model, Print.OutputDevice.Service: B_NogyoViewPresenter.cs, Page4/*.cs
//   Library.Common.Debug, Library.Helper, UIModules.Common.Service: Page4/B_NogyoPage4Presenter.cs
namespace Obtato.Kaikei.Shotoku.Library.Common.Parameter { }
namespace Obtato.Kaikei.Shotoku.Library.Common.Debug { }
namespace Obtato.Kaikei.Shotoku.Library.Helper { }
namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Repository { }
namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.BindingValidator { }
namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Mediator { }
namespace Obtato.Kaikei.Shotoku.Library.Models.Common { }
namespace Obtato.Kaikei.Shotoku.Library.Service.BusinessLogic.ValueObject { }
namespace Obtato.Kaikei.Shotoku.Library.Service.ValueObject { }
namespace Obtato.Kaikei.Shotoku.Library.Service.PrintLogic { }
namespace Obtato.Kaikei.Shotoku.Library.UserCtrls.ListView { }
namespace Obtato.Kaikei.Shotoku.Library.UserCtrls.Tabs { }
namespace Obtato.Kaikei.Shotoku.UIModules.Print.Model { }
namespace Obtato.Kaikei.Shotoku.UIModules.Common.Service { }
namespace Obtato.CommonApp.Print.OutputDevice.Model { }
namespace Obtato.CommonApp.Print.OutputDevice.Service { }
