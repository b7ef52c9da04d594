// Namespaces of the previous-employer module (part 060) that ShinkokushoModuleInitializer.cs names in
// using directives but takes no type from. An empty namespace of another assembly does not resolve,
// so they are declared here, empty.
namespace Obtato.Kyuyo.Nencho.Modules.Zenshoku.Views { }
namespace Obtato.Kyuyo.Nencho.Modules.Zenshoku.ViewModels { }
