// Namespaces that files of this part (and of part 012, built here) name in using directives but take
// no type from. They are declared here, empty, so those directives resolve:
//   Composite.Mvvm, Library.UI.Regions, UIModules.Home: SyakaihokenryoKojoPresenter.cs
//   Data.RuleObject: GaikokuZeigakuKojoPresenter.cs; Library.Infrastructure.ViewModel: GaikokuZeigakuKojoViewModel.cs
//   IO.Serialization, IO.Xml, IO.Zip: EnnouTodokede, FudosanShotokuKingaku presenters
//   Library.Common, Library.Common.Resource, Library.UI.Interface(.Event, .Attachment, .Attachment.Toolkit),
//   KakuteiB.Print.Wrapper, CommonAppWPFControlMiscTypes.UserControls: KakuteiBPrintTargetFactory.cs
//   Library.Utility.ReportList, Library.UserCtrls.Extension, Model, Library.UI.ListControl, BaseClass.ActionLog,
//   BaseClass.Util: the ShakaihokenryoShokiboKigyoKojo board
//   Library.UI.Controls: HonnenKurikoshiSonshitsuViewModel.cs; Library.UI.Helpers: Page1/inputlayer.xaml.cs
//   Library.UI.SlidingBoard.Control: SeimeihokenryoKojoSlidingBoard.xaml.cs
//   SlidingBoard.Commands: EnnouTodokedeSlidingBoard.xaml.cs
//   KakuteiB.Presenter...: IryouhiKojoView.xaml.cs; KakuteiB.Properties: Page2/KakuteiBPage2.xaml.cs
//   012: Data.Util, Data.Value, Library.Report, Library.UI.PrintView, KakuteiB.Event (the
//   FuyouUchiwake and Under16Uchiwake pages); DbAccess, Extentions, Library.Convert, Library.DataCopy.Eda,
//   Library.DataMember.Sekugumi, Library.Events(.Enums), Library.KeyMap,
//   Library.Model(.Print), Library.Validate, Models.PrintingModel...KakuteiBModel, WpfControls(.Extention)
//   (ShotokuUchiwake and SonekiTsusan pages)
namespace BaseClass.ActionLog { }
namespace BaseClass.Util { }
namespace CommonAppWPFControlMiscTypes.UserControls { }
namespace Microsoft.Practices.Composite.Mvvm { }
namespace Obtato.Kaikei.Shotoku.Data.RuleObject { }
namespace Obtato.Kaikei.Shotoku.Data.Util { }
namespace Obtato.Kaikei.Shotoku.Data.Value { }
namespace Obtato.Kaikei.Shotoku.DbAccess { }
namespace Obtato.Kaikei.Shotoku.Extentions { }
namespace Obtato.Kaikei.Shotoku.IO.Serialization { }
namespace Obtato.Kaikei.Shotoku.IO.Xml { }
namespace Obtato.Kaikei.Shotoku.IO.Zip { }
namespace Obtato.Kaikei.Shotoku.Library.Common.Resource { }
namespace Obtato.Kaikei.Shotoku.Library.Convert { }
namespace Obtato.Kaikei.Shotoku.Library.DataCopy.Eda { }
namespace Obtato.Kaikei.Shotoku.Library.DataMember.Sekugumi { }
namespace Obtato.Kaikei.Shotoku.Library.Events.Enums { }
namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.ViewModel { }
namespace Obtato.Kaikei.Shotoku.Library.KeyMap { }
namespace Obtato.Kaikei.Shotoku.Library.Model.Print { }
namespace Obtato.Kaikei.Shotoku.Library.Report { }
namespace Obtato.Kaikei.Shotoku.Library.UI.Controls { }
namespace Obtato.Kaikei.Shotoku.Library.UI.Helpers { }
namespace Obtato.Kaikei.Shotoku.Library.UI.Interface.Attachment.Toolkit { }
namespace Obtato.Kaikei.Shotoku.Library.UI.Interface.Event { }
namespace Obtato.Kaikei.Shotoku.Library.UI.ListControl { }
namespace Obtato.Kaikei.Shotoku.Library.UI.PrintView { }
namespace Obtato.Kaikei.Shotoku.Library.UI.Regions { }
namespace Obtato.Kaikei.Shotoku.Library.UI.SlidingBoard.Control { }
namespace Obtato.Kaikei.Shotoku.Library.UserCtrls.Extension { }
namespace Obtato.Kaikei.Shotoku.Library.Utility.ReportList { }
namespace Obtato.Kaikei.Shotoku.Library.Validate { }
namespace Obtato.Kaikei.Shotoku.Model { }
namespace Obtato.Kaikei.Shotoku.Models.PrintingModel.ShinkokushoModel.KakuteiBModel { }
namespace Obtato.Kaikei.Shotoku.UIModules.Home { }
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.Event { }
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.Presenter.SlidingBoard.IryouhiKojoSlidingBoard { }
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.Print.Wrapper { }
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.Properties { }
namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.Commands { }
namespace Obtato.Kaikei.Shotoku.WpfControls.Extention { }
