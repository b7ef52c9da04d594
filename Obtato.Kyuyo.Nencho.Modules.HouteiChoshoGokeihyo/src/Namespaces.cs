// Namespaces that files of this part name in using directives but take no type from. They are
// declared here, empty, so those directives resolve:
//   BizService.Results, BizService.Interface, ServiceContract.Interface, ServiceContract.Results:
//     Config/HouteiChoshoGokeihyoPrintConfig.cs, Controls/*.xaml.cs
//   BizService.Common, BizService.PayArchive, Models.ShowTable, 提出用.InputBase.Commons:
//     HouteiChoshoGokeihyoView/HouteiChoshoGokeihyoView.xaml.cs, Models/HouteiChoshoGokeihyoViewModel.cs
//   Models.ContainerConverter, Obtato.CommonApp.Print.Validation,
//   Obtato.CommonApp.Scroll.DataGrid.DragDrop: Models/HouteiChoshoGokeihyoViewModel.cs
//   BizService.Properties: Models/HouteiChoshoGokeihyoModel.cs;  CommonApp.WPF.Control.Misc: Controls/*.xaml.cs
namespace Obtato.Kyuyo.Nencho.BizService.Results { }
namespace Obtato.Kyuyo.Nencho.BizService.Interface { }
namespace Obtato.Kyuyo.Nencho.BizService.Common { }
namespace Obtato.Kyuyo.Nencho.BizService.PayArchive { }
namespace Obtato.Kyuyo.Nencho.BizService.Models.ShowTable { }
namespace Obtato.Kyuyo.Nencho.BizService.Models.ContainerConverter { }
namespace Obtato.Kyuyo.Nencho.ServiceContract.Interface { }
namespace Obtato.Kyuyo.Nencho.ServiceContract.Results { }
namespace Obtato.CommonApp.Print.Validation { }
namespace Obtato.CommonApp.Scroll.DataGrid.DragDrop { }
namespace Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.提出用.InputBase.Commons { }
namespace Obtato.Kyuyo.Nencho.BizService.Properties { }
namespace CommonApp.WPF.Control.Misc { }
