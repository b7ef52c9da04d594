/*
 * Derives straight from BussinessExceptionBase, so it has no SourceFileInfo. Within this namespace
 * the name hides System.ArgumentNullException, which is why the base classes write that framework
 * type fully qualified.
 */
using System;
using System.Runtime.Serialization;

using Torrera.Common;
using Obtato.Drive.Bussiness.Entity.Ex.Exception;

namespace Obtato.Drive.Bussiness.Entity.Ex.Exception
{
    [Serializable]
    [DataContract]
    public class ArgumentNullException : BussinessExceptionBase
    {
        #region Constructor
        public ArgumentNullException()
        {
        }

        public ArgumentNullException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
