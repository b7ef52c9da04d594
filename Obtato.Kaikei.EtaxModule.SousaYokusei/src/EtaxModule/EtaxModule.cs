/*
 * Declares an internal class named EtaxModule that has no members.
 */
namespace Obtato.Kaikei.EtaxModule
{
    class EtaxModule
    {
    }
}
