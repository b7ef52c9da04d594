/*
 * A FileInfoBaseException subtype with no members, sharing its simple name with
 * System.Data.DuplicateNameException. Files that import both need a qualified name, and the
 * serialization constructor only forwards to the base.
 */
using System;
using System.Runtime.Serialization;

using Torrera.Common;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;

namespace Obtato.Drive.Bussiness.Entity.Ex.Exception
{
    [Serializable]
    [DataContract]
    public class DuplicateNameException : FileInfoBaseException
    {
        #region Constructor
        public DuplicateNameException()
        {
        }

        public DuplicateNameException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
