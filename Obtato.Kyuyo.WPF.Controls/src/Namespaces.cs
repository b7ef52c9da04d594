// Namespaces that files of this part name in using directives but take no type from. They are
// declared here, empty, so those directives resolve:
//   CommonApp.Resources, Obtato.Kyuyo.Common.Resources: MessageString.cs, LandingPageDescriptionMajor.xaml.cs
//   Obtato.Kyuyo.BizService, Obtato.Kyuyo.UI.Service, CommonApp.WPF.Control.Misc: Print/MynumberIchiran/Config/*.cs
//   Obtato.Kyuyo.Util: Print/MynumberIchiran/Print/Controls/KyuyoPrintPrinterControl.cs
//   Obtato.CommonApp.Extensions: Print/MynumberIchiran/Print/Controls/KyuyoPrintCopyControl.xaml.cs
//   Obtato.Kyuyo.WPF.Controls.Help: Print/MynumberIchiran/PrintView.xaml.cs
//   Obtato.Kyuyo.WPF.Controls.Properties: OfficeStationLandingPageView.xaml.cs
//   ...Print.PropertyPanel.Grouping: Print/MynumberIchiran/PrintForm/MynumberIchiranPage.xaml.cs
//   Obtato.CommonApp.Print.Window.Dialog: Print/MynumberIchiran/PrintViewPresenter.cs
namespace CommonApp.Resources { }
namespace CommonApp.WPF.Control.Misc { }
namespace Obtato.Kyuyo.Common.Resources { }
namespace Obtato.Kyuyo.BizService { }
namespace Obtato.Kyuyo.UI.Service { }
namespace Obtato.Kyuyo.Util { }
namespace Obtato.CommonApp.Extensions { }
namespace Obtato.Kyuyo.WPF.Controls.Help { }
namespace Obtato.Kyuyo.WPF.Controls.Properties { }
namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Print.PropertyPanel.Grouping { }
namespace Obtato.CommonApp.Print.Window.Dialog { }
