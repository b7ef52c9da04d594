/*
 * Adds no members to FileInfoBaseException, so it can be caught apart from its siblings. Its
 * serialization constructor relies on the base chain to restore the code, message, level and file
 * info.
 */
using System;
using System.Runtime.Serialization;

using Torrera.Common;

namespace Obtato.Drive.Bussiness.Entity.Ex.Exception
{
    [Serializable]
    [DataContract]
    public class CommonStatusException : FileInfoBaseException
    {
        #region Constructor
        public CommonStatusException()
        {
        }

        public CommonStatusException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
