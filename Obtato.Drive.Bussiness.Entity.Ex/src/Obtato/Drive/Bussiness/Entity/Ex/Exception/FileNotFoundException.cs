/*
 * Carries file info through FileInfoBaseException and adds nothing. Its name matches
 * System.IO.FileNotFoundException, so code that imports System.IO must qualify whichever one it
 * means.
 */
using System;
using System.Runtime.Serialization;

using Torrera.Common;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;

namespace Obtato.Drive.Bussiness.Entity.Ex.Exception
{
    [Serializable]
    [DataContract]
    public class FileNotFoundException : FileInfoBaseException
    {
        #region Constructor
        public FileNotFoundException()
        {
        }

        public FileNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
