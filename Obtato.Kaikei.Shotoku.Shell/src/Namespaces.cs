// Namespaces that files of this part name in using directives but take no type from. They are
// declared here, empty, so those directives resolve.
namespace Obtato.Kaikei.Shotoku.Library.UI.Messages.StaticMsg { }
namespace Obtato.Kaikei.Shotoku.Library.UI.Theme { }
namespace CommonApp.WPF.Control.ThemeColor { }
namespace Obtato.Kaikei.Shotoku.Library.Utility.Print { }
namespace Obtato.Kaikei.Shotoku.UIModules.Settings { }
namespace Obtato.Kaikei.Shotoku.Contract.ServiceContract.DataContract { }
namespace Obtato.Kaikei.Shotoku.Library.Local.ViewModels { }
