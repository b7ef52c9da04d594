// Namespaces that files of this part name in using directives but take no type from. They are
// declared here, empty, so those directives resolve.
namespace Obtato.Kyuyo.Nencho.BizService.Repositories { }
namespace Obtato.Kyuyo.Nencho.BizService.Services { }
namespace Obtato.Kyuyo.Nencho.Modules.Sokatsuhyo.Events { }
namespace Obtato.Kyuyo.Common.Master { }
namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.ViewModels { }
