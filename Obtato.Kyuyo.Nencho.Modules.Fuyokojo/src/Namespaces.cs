// Namespaces that files of this part name in using directives but take no type from. They are
// declared here, empty, so those directives resolve:
//   Obtato.Kyuyo.Nencho.Services.ServiceContract: FuyokojoView/FusenLayer.xaml.cs, Models/*ModelCollection.cs
//   Obtato.Kyuyo.Common.Extensions: Models/FuyokojoModelCollection.cs, Models/FixedValueModel/*.cs
//   Obtato.Kyuyo.DataContract.MynumberContainerData, Fuyokojo.Models.SubModels, Fuyokojo.CustomControls:
//     Models/FuyokojoCompanyEmployeeInfoModel.cs
//   Obtato.Kyuyo.Nencho.Modules.PrintFrame.Print: Models/FuyokojoCompanyEmployeeInfoModelCollection.cs
//   Fuyokojo.Views: PrintForm/FuyokojoCompanyEmployeeInfoPrintFormBase.cs
namespace Obtato.Kyuyo.Nencho.Services.ServiceContract { }
namespace Obtato.Kyuyo.Common.Extensions { }
namespace Obtato.Kyuyo.DataContract.MynumberContainerData { }
namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Print { }
namespace Obtato.Kyuyo.Nencho.Modules.Fuyokojo.Models.SubModels { }
namespace Obtato.Kyuyo.Nencho.Modules.Fuyokojo.CustomControls { }
namespace Obtato.Kyuyo.Nencho.Modules.Fuyokojo.Views { }
