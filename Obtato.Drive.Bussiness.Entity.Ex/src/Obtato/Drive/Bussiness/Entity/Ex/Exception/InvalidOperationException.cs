/*
 * A FileInfoBaseException subtype with no members of its own. Within this namespace it hides
 * System.InvalidOperationException, so the unqualified name here means this type, not the
 * framework one.
 */
using System;
using System.Runtime.Serialization;

using Torrera.Common;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;

namespace Obtato.Drive.Bussiness.Entity.Ex.Exception
{
    [Serializable]
    [DataContract]
    public class InvalidOperationException : FileInfoBaseException
    {
        #region Constructor
        public InvalidOperationException()
        {
        }

        public InvalidOperationException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
