// Obtato.COME.DataContract: NenchoSummaryData.cs names this namespace in a using directive but
// takes no type from it; the namespace is declared here so that directive resolves.
namespace Obtato.COME.DataContract
{
}
