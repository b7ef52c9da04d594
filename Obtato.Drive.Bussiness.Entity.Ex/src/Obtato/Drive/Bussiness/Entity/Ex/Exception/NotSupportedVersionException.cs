/*
 * Derives directly from BussinessExceptionBase and so carries no file info. The parameterless
 * constructor leaves the code, message and level unset until the thrower assigns them.
 */
using System;
using System.Runtime.Serialization;

namespace Obtato.Drive.Bussiness.Entity.Ex.Exception
{
    [Serializable]
    [DataContract]
    public class NotSupportedVersionException : BussinessExceptionBase
    {
        #region Constructor
        public NotSupportedVersionException()
        {
        }

        public NotSupportedVersionException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
