// Namespaces that files of this part name in using directives but take no type from. They are
// declared here, empty, so those directives resolve:
//   View.Data: IB_FudosanViewPresenter.cs, Page1/B_FudosanPage1Presenter.cs, IB_FudosanPage1Presenter.cs, MaskLayer.xaml.cs
//   Properties: Page4/B_FudosanPage4.xaml.cs
//   Print.Util, Library.UserCtrls.Controls: IB_FudosanViewPresenter.cs, Page1/MaskLayer.xaml.cs
//   Library.UserCtrls.OCR, Library.Infrastructure.Settei, Models.Settei: Page4/B_FudosanPage4Presenter.cs
namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.View.Data { }
namespace Obtato.Kaikei.Shotoku.UIModules.B_Fudosan.Properties { }
namespace Obtato.Kaikei.Shotoku.UIModules.Print.Util { }
namespace Obtato.Kaikei.Shotoku.Library.UserCtrls.Controls { }
namespace Obtato.Kaikei.Shotoku.Library.UserCtrls.OCR { }
namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Settei { }
namespace Obtato.Kaikei.Shotoku.Models.Settei { }
