// Namespaces that NenchoNaviView/Models/NenchoNaviPanelViewModel.cs names in using directives but
// takes no type from. They are declared here, empty, so those directives resolve.
namespace Obtato.Kyuyo.Nencho.BizService.Views { }
namespace Obtato.Kyuyo.Nencho.BizService.Common { }
namespace Obtato.Kyuyo.Nencho.BizService.QueryEngine { }
