using System;
using System.Runtime.Serialization;

namespace Obtato.Drive.Bussiness.Entity.Ex.Exception
{
    /// <summary>
    /// ログイン中に認証情報(ユーザーキー)が変わった
    /// </summary>
    [Serializable]
    [DataContract]
    public class UserKeyChangeException : BussinessExceptionBase
    {
        #region Constructor
        public UserKeyChangeException()
        {
        }

        public UserKeyChangeException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
