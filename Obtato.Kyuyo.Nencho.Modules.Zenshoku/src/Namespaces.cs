// Namespaces of this module that the module initializer (part 027, ShinkokushoModuleInitializer.cs)
// names in using directives but takes no type from. They are declared here, empty, so those
// directives resolve.
namespace Obtato.Kyuyo.Nencho.Modules.Zenshoku.Views { }
namespace Obtato.Kyuyo.Nencho.Modules.Zenshoku.ViewModels { }
