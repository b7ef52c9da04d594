using System.Runtime.Serialization;
using System.ServiceModel;

namespace Obtato.Kyuyo.DataContract
{
    /// <summary>
    /// 並び替えの方法。
    /// </summary>
    [DataContract]
    public enum SortMethod
    {
        /// <summary>
        ///  コード順（通常、クラウドアプリは Code ではなく、DispOrder による順序を採用）
        /// </summary>
        [EnumMember]
        Code,
        /// <summary>
        /// 名前順
        /// </summary>
        [EnumMember]
        Name,
        /// <summary>
        /// 部門順
        /// </summary>
        [EnumMember]
        Department,
        /// <summary>
        /// 給与支払形態の表示順
        /// </summary>
        [EnumMember]
        PaymentSystemType,
        /// <summary>
        /// 区分の表示順
        /// </summary>
        [EnumMember]
        WorkingStatus,
        /// <summary>
        /// 締め日の集計順
        /// </summary>
        [EnumMember]
        SimeGroup,
    }
}
