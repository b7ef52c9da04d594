using System;
using System.Runtime.Serialization;

namespace Obtato.Drive.Bussiness.Entity.Ex.Exception
{
    /// <summary>
    /// 他の管理者が同じデータを変更していた
    /// </summary>
    [Serializable]
    [DataContract]
    public class EditOtherAdminException : BussinessExceptionBase
    {
        #region Constructor
        public EditOtherAdminException()
        {
        }

        public EditOtherAdminException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
