// A namespace that ShinkokushoToolBarView/ShinkokushoToolbar.xaml.cs names in a using directive but
// takes no type from. It is declared here, empty, so the directive resolves.
namespace Obtato.Kyuyo.Nencho.BizService.Models.Json { }
