/*
 * A FileInfoBaseException subtype with no members of its own, whose name matches
 * System.IO.DirectoryNotFoundException. Code that imports both namespaces must qualify it, and
 * deserialization restores its data through the base constructors.
 */
using System;
using System.Runtime.Serialization;

using Torrera.Common;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;

namespace Obtato.Drive.Bussiness.Entity.Ex.Exception
{
    [Serializable]
    [DataContract]
    public class DirectoryNotFoundException : FileInfoBaseException
    {
        #region Constructor
        public DirectoryNotFoundException()
        {
        }

        public DirectoryNotFoundException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
