// Namespaces that files of this part name in using directives but take no type from. They are
// declared here, empty, so those directives resolve:
//   Library.UI.Utility: IFudosanShotokuUchiwakeDialogView.cs, View/PrintOnly_Ichiran/IchiranPrintEntity.cs
//   FudosanShotoku.SharedView: IFudosanShotokuUchiwakeDialogView.cs
//   Models.Print, Infrastructure.Controls: View/PrintOnly_Uchiwake/UchiwakeFooter.xaml.cs
//   Models.Print, ViewModels: View/PrintOnly_Uchiwake/UchiwakeHeader.xaml.cs
//   FudosanShotoku.Controller: View/PrintOnly_Ichiran/IchiranPagePresenter.cs
//   Print.Parameter: View/PrintOnly_Ichiran/IchiranPrintParameter.cs
namespace Obtato.Kaikei.Shotoku.Library.UI.Utility { }
namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.SharedView { }
namespace Obtato.Kaikei.Shotoku.Models.Print { }
namespace Obtato.Kaikei.Shotoku.Infrastructure.Controls { }
namespace Obtato.Kaikei.Shotoku.ViewModels { }
namespace Obtato.Kaikei.Shotoku.UIModules.FudosanShotoku.Controller { }
namespace Obtato.Kaikei.Shotoku.UIModules.Print.Parameter { }
