// Namespaces that files of this part name in using directives but take no type from. They are
// declared here, empty, so those directives resolve:
//   CASCommon.Control.*, Library.Control.*, Library.ControlUtility, Library.File.Validation,
//   Library.Global, Library.Utility.Common, Library.RetainingAssets, Library.Toolkit.Special,
//   Library.ToolKit.Special, Library.ToolKit.Validation, Library.Toolkit.ZeroOut,
//   Library.ToolKit.DataAssistant(.KameiOkite), Library.Toolkit.Notification,
//   Library.Infrastructure.Behaviors/Commands/Regions, Data.ShushiUchiwakeSyo(RIppan.Validation),
//   UIModules.ShotokuNyury(.View.Page/.View.Parts): W_Ippan/View/Page2/*.cs
//   Library.Presentation, UIModules.AppMessage: SlidingBoard/UriageShiireMeisaiSlidingBoard/UriageShiireMeisaiModel.cs
//   UIModules.Print.Util: W_Ippan/W_IppanModule.cs
namespace CASCommon.Control.Helper { }
namespace CASCommon.Control.Misc { }
namespace Obtato.Kaikei.Shotoku.Library.Control { }
namespace Obtato.Kaikei.Shotoku.Library.Control.Converter { }
namespace Obtato.Kaikei.Shotoku.Library.Control.Formula { }
namespace Obtato.Kaikei.Shotoku.Library.Control.Misc { }
namespace Obtato.Kaikei.Shotoku.Library.ControlUtility { }
namespace Obtato.Kaikei.Shotoku.Library.File.Validation { }
namespace Obtato.Kaikei.Shotoku.Library.Global { }
namespace Obtato.Kaikei.Shotoku.Library.Utility.Common { }
namespace Obtato.Kaikei.Shotoku.Library.RetainingAssets { }
namespace Obtato.Kaikei.Shotoku.Library.Toolkit.Special { }
namespace Obtato.Kaikei.Shotoku.Library.ToolKit.Special { }
namespace Obtato.Kaikei.Shotoku.Library.ToolKit.Validation { }
namespace Obtato.Kaikei.Shotoku.Library.Toolkit.ZeroOut { }
namespace Obtato.Kaikei.Shotoku.Library.ToolKit.DataAssistant.KameiOkite { }
namespace Obtato.Kaikei.Shotoku.Library.Toolkit.Notification { }
namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Behaviors { }
namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Commands { }
namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Regions { }
namespace Obtato.Kaikei.Shotoku.Data.ShushiUchiwakeSyo { }
namespace Obtato.Kaikei.Shotoku.Data.ShushiUchiwakeSyoRIppan.Validation { }
namespace Obtato.Kaikei.Shotoku.UIModules.ShotokuNyury.View.Page { }
namespace Obtato.Kaikei.Shotoku.UIModules.ShotokuNyury.View.Parts { }
namespace Obtato.Kaikei.Shotoku.Library.Presentation { }
namespace Obtato.Kaikei.Shotoku.UIModules.AppMessage { }
namespace Obtato.Kaikei.Shotoku.UIModules.Print.Util { }
