using System;
using System.Runtime.Serialization;

namespace Obtato.Drive.Bussiness.Entity.Ex.Exception
{
    /// <summary>
    /// 事業グループに所属していない
    /// </summary>
    [Serializable]
    [DataContract]
    public class BnsIdNullException : BussinessExceptionBase
    {
        #region Constructor
        public BnsIdNullException()
        {
        }

        public BnsIdNullException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
}
