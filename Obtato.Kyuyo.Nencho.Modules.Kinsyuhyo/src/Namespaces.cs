// Namespaces that files of this part name in using directives but take no type from. They are
// declared here, empty, so those directives resolve.
namespace Obtato.Kyuyo.Nencho.Modules.Kinsyuhyo.Models.PaymentSummary { }
namespace Obtato.Kyuyo.DataContract.EmployeeInfoData { }
namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Items { }
