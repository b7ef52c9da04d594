/*
 * Defines a serializable exception that carries only a message and, optionally, an inner
 * exception.
 */
namespace Obtato.CommonApp.CCProxy.Communication.Util
{
    [System.Serializable()]
    public class
FatalErrorException
: System.Exception
{
        public FatalErrorException(string message) : base(message)
        {
        }

        public
FatalErrorException(string message, System.Exception innner) :

            base(message, innner)
        {
        }
    }
}
