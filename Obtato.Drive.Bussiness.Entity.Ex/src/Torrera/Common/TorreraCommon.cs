// Torrera.Common: the entity and exception files of this part import this namespace, yet use none
// of its members. It is declared here so those imports resolve; add members only when a caller uses one.
namespace Torrera.Common
{
}
