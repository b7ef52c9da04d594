using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Drive.Management.Interface.DTO
{
    /// <summary>
    /// 管理権限の要求
    /// </summary>
    [DataContract]
    public class ReqAuthorityInfo
    {
        [DataMember(Order = 0)]
        public string ObtatoId { get; set; }

        /// <summary>ログインユーザーのユーザーキー</summary>
        [DataMember(Order = 1)]
        public long UserKey { get; set; }

        /// <summary>事業所グループID</summary>
        [DataMember(Order = 2)]
        public string BnsGrpId { get; set; }

        /// <summary>変更するメンバー</summary>
        [DataMember(Order = 3)]
        public List<MemberInfo> MemberList { get; set; }
    }

    /// <summary>
    /// 管理権限を変更するメンバー
    /// </summary>
    [DataContract]
    public class MemberInfo
    {
        [DataMember(Order = 0)]
        public string UserId { get; set; }

        [DataMember(Order = 1)]
        public string BnsGrpId { get; set; }

        [DataMember(Order = 2)]
        public string ObtatoId { get; set; }

        [DataMember(Order = 3)]
        public string UserLastName { get; set; }

        [DataMember(Order = 4)]
        public string UserFirstName { get; set; }

        /// <summary>変更前のロールコード</summary>
        [DataMember(Order = 5)]
        public string BeforeCode { get; set; }

        /// <summary>変更後のロールコード</summary>
        [DataMember(Order = 6)]
        public string AfterCode { get; set; }

        [DataMember(Order = 7)]
        public long UserKey { get; set; }
    }

    /// <summary>
    /// メンバー一覧
    /// </summary>
    [DataContract]
    public class ResMemberListInfo
    {
        [DataMember(Order = 0)]
        public ResultInfo ResultInfo { get; set; }

        [DataMember(Order = 1)]
        public List<ResMemberInfo> MemberList { get; set; }

        /// <summary>選択できるロール</summary>
        [DataMember(Order = 2)]
        public List<UserRolesMasterItem> RoleList { get; set; }

        [DataMember(Order = 3)]
        public long LoginUserKey { get; set; }
    }

    /// <summary>
    /// メンバー
    /// </summary>
    [DataContract]
    public class ResMemberInfo
    {
        [DataMember(Order = 0)]
        public string ObtatoId { get; set; }

        [DataMember(Order = 1)]
        public string UserId { get; set; }

        [DataMember(Order = 2)]
        public string BnsId { get; set; }

        [DataMember(Order = 3)]
        public string UserLastName { get; set; }

        [DataMember(Order = 4)]
        public string UserFirstName { get; set; }

        [DataMember(Order = 5)]
        public string RoleCode { get; set; }

        [DataMember(Order = 6)]
        public string RoleName { get; set; }

        [DataMember(Order = 7)]
        public long UserKey { get; set; }

        [DataMember(Order = 8)]
        public int Authority { get; set; }
    }

    /// <summary>
    /// ロールマスタ
    /// </summary>
    [DataContract]
    public class UserRolesMasterItem
    {
        [DataMember(Order = 0)]
        public string RoleCode { get; set; }

        [DataMember(Order = 1)]
        public string RoleName { get; set; }
    }

    /// <summary>
    /// ログインユーザーの管理権限
    /// </summary>
    [DataContract]
    public class ResAuthorityInfo
    {
        [DataMember(Order = 0)]
        public ResultInfo ResultInfo { get; set; }

        [DataMember(Order = 1)]
        public string RoleCode { get; set; }

        [DataMember(Order = 2)]
        public string RoleName { get; set; }

        /// <summary>使用できる管理メニュー</summary>
        [DataMember(Order = 3)]
        public List<AdminMenuInfo> AdminMenuList { get; set; }
    }

    /// <summary>
    /// 管理メニュー
    /// </summary>
    [DataContract]
    public class AdminMenuInfo
    {
        [DataMember(Order = 0)]
        public string MenuId { get; set; }
    }
}
