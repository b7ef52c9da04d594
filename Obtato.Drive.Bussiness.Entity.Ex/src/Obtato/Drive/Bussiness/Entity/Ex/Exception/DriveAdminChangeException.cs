using System;
using System.Runtime.Serialization;

namespace Obtato.Drive.Bussiness.Entity.Ex.Exception
{
    /// <summary>
    /// ドライブ管理者が変わったため、設定の一部が変更された(UpdateCount: 変更件数)
    /// </summary>
    [Serializable]
    [DataContract]
    public class DriveAdminChangeException : BussinessExceptionBase
    {
        #region Property
        /// <summary>
        /// 変更件数。
        /// </summary>
        [DataMember(Order = 4)]
        public long UpdateCount { get; set; }
        #endregion Property

        #region Constructor
        public DriveAdminChangeException()
        {
        }

        public DriveAdminChangeException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
            this.UpdateCount = info.GetInt64("UpdateCount");
        }

        public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("UpdateCount", this.UpdateCount);
        }
        #endregion
    }
}
