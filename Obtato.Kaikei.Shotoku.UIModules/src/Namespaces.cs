// Namespaces that files of this part name in using directives but take no type from. They are
// declared here, empty, so those directives resolve:
//   UIModules.BasicInfoShotoku.View: HojinBangoWebApi/HojinBangoWebApi.cs
//   Library.UI.Page, UIModules.Settings: KakuteiB/View/IKakuteiBView.cs
namespace Obtato.Kaikei.Shotoku.UIModules.BasicInfoShotoku.View { }
namespace Obtato.Kaikei.Shotoku.Library.UI.Page { }
namespace Obtato.Kaikei.Shotoku.UIModules.Settings { }
