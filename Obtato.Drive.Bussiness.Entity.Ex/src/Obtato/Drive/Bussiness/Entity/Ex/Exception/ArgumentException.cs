/*
 * An exception type that adds nothing to FileInfoBaseException, so it carries the file info, code,
 * message and level. Inside this namespace its name hides System.ArgumentException, and
 * deserialization restores its fields through the base constructors.
 */
using System;
using System.Runtime.Serialization;

using Torrera.Common;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;

namespace Obtato.Drive.Bussiness.Entity.Ex.Exception
{
    [Serializable]
    [DataContract]
    public class ArgumentException : FileInfoBaseException
    {
        #region Constructor
        public ArgumentException()
        {
        }

        public ArgumentException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
