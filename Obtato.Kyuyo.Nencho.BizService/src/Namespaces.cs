// Namespaces that files of this part name in using directives but take no type from. They are
// declared here, empty, so those directives resolve:
//   Models.BizLogics.ValueObject: EmployeeModel.cs, Employee/EmployeeModelManager.cs
//   Models.Holders: BizLogics/GensenChoshuhyoBizLogic.cs;  Models.Dao: BizLogics/FusenBizLogic.cs
//   Properties: LabelFilterModelCollection.cs;  Views: PresentationCommon/ShinkokushoPresenterBase.cs
//   Obtato.Kyuyo.Util.*, Obtato.Kyuyo.Nencho.Util.Messages, Obtato.Kyuyo.DataContract.Office:
//     LabelFilterModelCollection.cs, DepartmentModelManager.cs, Employee/Filter/*.cs,
//     ShinkokushoPresenterBase.cs
//   Obtato.Kyuyo.DataContract.Util: BizLogics/GensenChoshuhyoBizLogic.cs
//   Obtato.Kyuyo.Nencho.ServiceContract.*, Obtato.Kyuyo.Mibetra.*: Employee/Filter/*.cs
//   Obtato.Kyuyo.Controls: ShinkokushoPresenterBase.cs
//   Obtato.CommonApp.Common.PresentationCommon: PresentationCommon/KyuyoPresenterBase.cs
//   Shotgun.Common: BizLogics/FuyoKojoBizLogic.cs
namespace Obtato.Kyuyo.Nencho.BizService.Models.BizLogics.ValueObject { }
namespace Obtato.Kyuyo.Nencho.BizService.Models.Holders { }
namespace Obtato.Kyuyo.Nencho.BizService.Models.Dao { }
namespace Obtato.Kyuyo.Nencho.BizService.Properties { }
namespace Obtato.Kyuyo.Nencho.BizService.Views { }
namespace Obtato.Kyuyo.Util { }
namespace Obtato.Kyuyo.Util.Managed { }
namespace Obtato.Kyuyo.Util.Collections { }
namespace Obtato.Kyuyo.Util.Filtering.Model { }
namespace Obtato.Kyuyo.Util.WindowsFormUtility { }
namespace Obtato.Kyuyo.Util.Extensions { }
namespace Obtato.Kyuyo.Nencho.Util.Messages { }
namespace Obtato.Kyuyo.DataContract.Office { }
namespace Obtato.Kyuyo.DataContract.Util { }
namespace Obtato.Kyuyo.Nencho.ServiceContract.Contexts { }
namespace Obtato.Kyuyo.Nencho.ServiceContract.Service { }
namespace Obtato.Kyuyo.Mibetra.Managed.BizLogic.Shinkokusho { }
namespace Obtato.Kyuyo.Controls { }
namespace Obtato.CommonApp.Common.PresentationCommon { }
namespace Shotgun.Common { }
