// Nencho.Obtato.Kyuyo.ServiceContract.ParameterClasses(.Models): NenchoMeisaiKojinViewModel.cs
// (part 077) names these namespaces in using directives but takes no type from them; they are
// declared here so those directives resolve.
namespace Nencho.Obtato.Kyuyo.ServiceContract.ParameterClasses.Models
{
}
