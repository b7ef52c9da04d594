/*
 * A FileInfoBaseException subtype with no members of its own, distinct from FileLockException
 * though built the same way. Neither derives from the other, so catching one does not catch the
 * other.
 */
using System;
using System.Runtime.Serialization;

using Torrera.Common;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;

namespace Obtato.Drive.Bussiness.Entity.Ex.Exception
{
    [Serializable]
    [DataContract]
    public class OperationLockException : FileInfoBaseException
    {
        #region Constructor
        public OperationLockException()
        {
        }

        public OperationLockException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
