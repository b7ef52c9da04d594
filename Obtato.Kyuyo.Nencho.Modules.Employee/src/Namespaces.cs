// Namespaces that files of this part name in using directives but take no type from. They are
// declared here, empty, so those directives resolve:
//   Modules.Employee.Controller: Model/EmployeeGridViewModel.cs, Model/EmployeeGridColumnViewModel.cs
//   Modules.Employee.Presenter: View/EmployeeGridView.xaml.cs
//   BizService.Enums, BizService.Shinkokusho: Model/EmployeeGridViewModel.cs, Model/EmployeeGridColumnViewModel.cs
//   BizService.Models.ImportData.Table, BizService.Models.Printings.NenchoShinkokusho: Model/EmployeeGridViewModel.cs
//   BizService.ComponentCommon.*, BizService.Enum, BizService.Logger: View/EmployeeGridPresenter.cs
//   Obtato.Kyuyo.Nencho.Util: View/Department/DepartmentViewPresenter.cs
namespace Obtato.Kyuyo.Nencho.Modules.Employee.Controller { }
namespace Obtato.Kyuyo.Nencho.Modules.Employee.Presenter { }
namespace Obtato.Kyuyo.Nencho.BizService.Enums { }
namespace Obtato.Kyuyo.Nencho.BizService.Enum { }
namespace Obtato.Kyuyo.Nencho.BizService.Logger { }
namespace Obtato.Kyuyo.Nencho.BizService.Shinkokusho { }
namespace Obtato.Kyuyo.Nencho.BizService.Models.ImportData.Table { }
namespace Obtato.Kyuyo.Nencho.BizService.Models.Printings.NenchoShinkokusho { }
namespace Obtato.Kyuyo.Nencho.BizService.ComponentCommon.FuyoKojo { }
namespace Obtato.Kyuyo.Nencho.BizService.ComponentCommon.Report { }
namespace Obtato.Kyuyo.Nencho.BizService.ComponentCommon.Shinkokusho.Validators { }
namespace Obtato.Kyuyo.Nencho.Util { }
