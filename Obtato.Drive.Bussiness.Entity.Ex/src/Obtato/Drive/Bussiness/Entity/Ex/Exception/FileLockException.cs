/*
 * A FileInfoBaseException subtype with no additions. The thrower sets the file info and error
 * fields it carries, and the base constructors restore them on deserialization.
 */
using System;
using System.Runtime.Serialization;

using Torrera.Common;

namespace Obtato.Drive.Bussiness.Entity.Ex.Exception
{
    [Serializable]
    [DataContract]
    public class FileLockException : FileInfoBaseException
    {
        #region Constructor
        public FileLockException()
        {
        }

        public FileLockException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
