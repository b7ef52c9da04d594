using System;
using System.Runtime.Serialization;

namespace Obtato.Drive.Bussiness.Entity.Ex.Exception
{
    /// <summary>
    /// アクセストークンを取得できなかった
    /// </summary>
    [Serializable]
    [DataContract]
    public class AccessTokenException : BussinessExceptionBase
    {
        #region Constructor
        public AccessTokenException()
        {
        }

        public AccessTokenException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
