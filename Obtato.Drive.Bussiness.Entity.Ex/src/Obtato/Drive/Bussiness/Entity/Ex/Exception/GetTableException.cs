using System;
using System.Runtime.Serialization;

namespace Obtato.Drive.Bussiness.Entity.Ex.Exception
{
    /// <summary>
    /// 管理データの取得に失敗した
    /// </summary>
    [Serializable]
    [DataContract]
    public class GetTableException : BussinessExceptionBase
    {
        #region Constructor
        public GetTableException()
        {
        }

        public GetTableException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
