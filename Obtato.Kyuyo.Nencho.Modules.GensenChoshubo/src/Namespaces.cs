// Namespaces that files of this part name in using directives but take no type from. They are
// declared here, empty, so those directives resolve.
namespace Obtato.Kyuyo.Nencho.BizService.Report.ReportUtil.Source { }
namespace Obtato.Kyuyo.Nencho.BizService.DataObject { }
namespace Obtato.Kyuyo.Nencho.Models { }
namespace Obtato.Kyuyo.Nencho.Modules.GensenChoshubo.Models.ModelTest.Logics { }
namespace Obtato.CommonApp.Print.OutputDevice.Base { }
