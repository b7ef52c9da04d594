using System;
using System.Runtime.Serialization;

namespace Obtato.Drive.Bussiness.Entity.Ex.Exception
{
    /// <summary>
    /// 管理データの更新に失敗した
    /// </summary>
    [Serializable]
    [DataContract]
    public class UpdateRecordException : BussinessExceptionBase
    {
        #region Constructor
        public UpdateRecordException()
        {
        }

        public UpdateRecordException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
