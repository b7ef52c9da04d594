// Namespaces that files of this part name in using directives but take no type from. They are
// declared here, empty, so those directives resolve:
//   Kaikei.Library.WPF(.CommonControl.Misc), Shotoku.B_Ippan.Resources/Mapping.*/Common.*:
//     Page3/B_IppanPage3.xaml.cs, Page4/*Layer.xaml.cs
//   Library.UserCtrls.TaxationPrintObject, UIModules.B_Ippan.Support: Page2/B_IppanPage2.xaml.cs
//   Library.Infrastructure.Utility, Library.UI.Forms.Parts,
//   UIModules.SlidingBoard.KihonSetteiShomeiMeisaiSlidingBoard: Page3/B_IppanPage3Presenter.cs
//   Shotoku.Core.Data/Interaction, Shotoku.Diagnostics, Library.Infrastructure.ValueShaping,
//   UIModules.SlidingBoard.SlidingBordData, Library.UserCtrls.JunkenUtils: Page3/InputLayer.xaml.cs
//   Library.UserCtrls.OCRUtils: Page3/OCRLayer.xaml.cs;  Library.UserCtrls.MojishuInfoUtils: Page3/StaticLayer.xaml.cs
namespace Obtato.Kaikei.Library.WPF { }
namespace Obtato.Kaikei.Library.WPF.CommonControl.Misc { }
namespace Obtato.Kaikei.Shotoku.B_Ippan.Resources { }
namespace Obtato.Kaikei.Shotoku.B_Ippan.Mapping.Common { }
namespace Obtato.Kaikei.Shotoku.B_Ippan.Mapping.B_Ippan.Page3 { }
namespace Obtato.Kaikei.Shotoku.B_Ippan.Mapping.B_Ippan.Page4 { }
namespace Obtato.Kaikei.Shotoku.B_Ippan.Common.Logic { }
namespace Obtato.Kaikei.Shotoku.B_Ippan.Common.Utilities { }
namespace Obtato.Kaikei.Shotoku.Library.UserCtrls.TaxationPrintObject { }
namespace Obtato.Kaikei.Shotoku.UIModules.B_Ippan.Support { }
namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.Utility { }
namespace Obtato.Kaikei.Shotoku.Library.UI.Forms.Parts { }
namespace Obtato.Kaikei.Shotoku.UIModules.SlidingBoard.KihonSetteiShomeiMeisaiSlidingBoard { }
namespace Obtato.Kaikei.Shotoku.Core.Data { }
namespace Obtato.Kaikei.Shotoku.Core.Interaction { }
namespace Obtato.Kaikei.Shotoku.Diagnostics { }
namespace Obtato.Kaikei.Shotoku.Library.Infrastructure.ValueShaping { }
namespace Obtato.Kaikei.Shotoku.UIModules.SlidingBoard.SlidingBordData { }
namespace Obtato.Kaikei.Shotoku.Library.UserCtrls.JunkenUtils { }
namespace Obtato.Kaikei.Shotoku.Library.UserCtrls.OCRUtils { }
namespace Obtato.Kaikei.Shotoku.Library.UserCtrls.MojishuInfoUtils { }
