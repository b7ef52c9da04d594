/*
 * Serializable exception that carries only a message, passed straight to Exception.
 */
using System;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions
{
    [Serializable]
    public class RuntimeExpandException : Exception
    {
        public RuntimeExpandException(string message) : base(message)
        {
        }
    }
}
