/*
 * Internal InvalidOperationException subtype for a portal that is not activated. It offers the
 * standard constructors: empty, with a message, with a message and an inner exception, and the one
 * used for serialization.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions
{
    [Serializable]
    [ComVisible(true)]
    class MyPortalNotActivatedException : InvalidOperationException
    {
        public MyPortalNotActivatedException()
        {

        }
        public MyPortalNotActivatedException(string message)
            :base (message)
        {
        }
        /// <summary>
        /// Used when a serialized instance is rebuilt; it hands the stored data to the base class.
        /// </summary>
        protected MyPortalNotActivatedException(SerializationInfo info, StreamingContext context)
            :base (info, context)
        {

        }
        public MyPortalNotActivatedException(string message, Exception innerException)
            : base(message, innerException)
        {

        }
    }
}
