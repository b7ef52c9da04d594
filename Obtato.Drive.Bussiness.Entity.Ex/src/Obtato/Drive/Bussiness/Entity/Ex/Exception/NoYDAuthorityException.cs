using System;
using System.Runtime.Serialization;

namespace Obtato.Drive.Bussiness.Entity.Ex.Exception
{
    /// <summary>
    /// ドライブの利用権限がない
    /// </summary>
    [Serializable]
    [DataContract]
    public class NoYDAuthorityException : BussinessExceptionBase
    {
        #region Constructor
        public NoYDAuthorityException()
        {
        }

        public NoYDAuthorityException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
