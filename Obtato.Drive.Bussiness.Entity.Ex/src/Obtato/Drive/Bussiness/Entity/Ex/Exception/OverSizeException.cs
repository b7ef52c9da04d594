/*
 * Carries the related file info through FileInfoBaseException and defines nothing else. The
 * serialization constructor forwards to the base, which reads the SourceFileInfo and error keys
 * back.
 */
using System;
using System.Runtime.Serialization;

using Torrera.Common;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;

namespace Obtato.Drive.Bussiness.Entity.Ex.Exception
{
    [Serializable]
    [DataContract]
    public class OverSizeException : FileInfoBaseException
    {
        #region Constructor
        public OverSizeException()
        {
        }

        public OverSizeException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
