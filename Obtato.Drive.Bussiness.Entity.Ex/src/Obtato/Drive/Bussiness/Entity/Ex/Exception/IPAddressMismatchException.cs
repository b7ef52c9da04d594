/*
 * Derives directly from BussinessExceptionBase, so it carries only the error code, message and
 * level and no file info; both constructors just forward to the base.
 */
using System;
using System.Runtime.Serialization;

namespace Obtato.Drive.Bussiness.Entity.Ex.Exception
{
    [Serializable]
    [DataContract]
    public class IPAddressMismatchException : BussinessExceptionBase
    {
        #region Constructor
        public IPAddressMismatchException()
        {
        }

        public IPAddressMismatchException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
