using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Drive.Management.Interface.DTO
{
    /// <summary>
    /// アクセス権／共有設定の要求
    /// </summary>
    [DataContract]
    public class ReqPermissionAndSharingInfo
    {
        [DataMember(Order = 0)]
        public string ObtatoId { get; set; }

        /// <summary>変更するアクセス権(取得時はnull)</summary>
        [DataMember(Order = 1)]
        public List<EditPermissionAndSharingInfo> PermShareList { get; set; }
    }

    /// <summary>
    /// アクセス権の変更
    /// </summary>
    [DataContract]
    public class EditPermissionAndSharingInfo
    {
        [DataMember(Order = 0)]
        public long UserKey { get; set; }

        [DataMember(Order = 1)]
        public long FileId { get; set; }

        [DataMember(Order = 2)]
        public string BeforePermissionCode { get; set; }

        [DataMember(Order = 3)]
        public string AfterPermissionCode { get; set; }
    }

    /// <summary>
    /// データのアクセス権一覧
    /// </summary>
    [DataContract]
    public class ResDataPermissions
    {
        [DataMember(Order = 0)]
        public ResultInfo ResultInfo { get; set; }

        /// <summary>アクセス権マスタ</summary>
        [DataMember(Order = 1)]
        public List<MasterInfo> MasterList { get; set; }

        [DataMember(Order = 2)]
        public List<ResDataPermissionsInfo> PermissionsList { get; set; }
    }

    /// <summary>
    /// マスタ(コードと名称)
    /// </summary>
    [DataContract]
    public class MasterInfo
    {
        [DataMember(Order = 0)]
        public string Code { get; set; }

        [DataMember(Order = 1)]
        public string Name { get; set; }
    }

    /// <summary>
    /// ユーザー・データ毎のアクセス権
    /// </summary>
    [DataContract]
    public class ResDataPermissionsInfo
    {
        [DataMember(Order = 0)]
        public long UserKey { get; set; }

        [DataMember(Order = 1)]
        public long FileId { get; set; }

        /// <summary>DBのアクセス権コード(FULL / NO_DELETE / NO_ACCESS)</summary>
        [DataMember(Order = 2)]
        public string PermissionCode { get; set; }
    }

    /// <summary>
    /// 事業所グループのデータ一覧
    /// </summary>
    [DataContract]
    public class ResBusinessGroupDataList
    {
        [DataMember(Order = 0)]
        public ResultInfo ResultInfo { get; set; }

        [DataMember(Order = 1)]
        public List<YDFileInfo> BnsGroupDataList { get; set; }
    }

    /// <summary>
    /// ドライブ上のデータ(ファイル・フォルダ)
    /// </summary>
    [DataContract]
    public class YDFileInfo
    {
        [DataMember(Order = 0)]
        public long FileId { get; set; }

        [DataMember(Order = 1)]
        public long ParentId { get; set; }

        [DataMember(Order = 2)]
        public string FileName { get; set; }

        /// <summary>属性(FileAttributeTypeの値)</summary>
        [DataMember(Order = 3)]
        public int FileAttribute { get; set; }

        [DataMember(Order = 4)]
        public long FileSize { get; set; }

        [DataMember(Order = 5)]
        public int FileVersion { get; set; }

        [DataMember(Order = 6)]
        public string FullPath { get; set; }

        /// <summary>ロック状態(LockStateTypeの値)</summary>
        [DataMember(Order = 7)]
        public int LockState { get; set; }

        /// <summary>共有状態(ShareStateTypeの値)</summary>
        [DataMember(Order = 8)]
        public int CommonStatus { get; set; }

        [DataMember(Order = 9)]
        public string Comment { get; set; }

        [DataMember(Order = 10)]
        public long? DeleteId { get; set; }

        [DataMember(Order = 11)]
        public DateTime? FileDateTime { get; set; }

        [DataMember(Order = 12)]
        public string FileUserId { get; set; }

        [DataMember(Order = 13)]
        public DateTime CreateDateTime { get; set; }

        [DataMember(Order = 14)]
        public string CreateUserId { get; set; }

        [DataMember(Order = 15)]
        public DateTime UpdateDateTime { get; set; }

        [DataMember(Order = 16)]
        public string UpdateUserId { get; set; }

        /// <summary>削除済みか</summary>
        [DataMember(Order = 17)]
        public bool RemoveFlg { get; set; }
    }

    /// <summary>
    /// 事業所グループのメンバー一覧
    /// </summary>
    [DataContract]
    public class ResBusinessGroupMembers
    {
        [DataMember(Order = 0)]
        public ResultInfo ResultInfo { get; set; }

        [DataMember(Order = 1)]
        public string BusinessGroupId { get; set; }

        [DataMember(Order = 2)]
        public string BusinessGroupName { get; set; }

        [DataMember(Order = 3)]
        public List<ResBusinessGroupMember> MembersList { get; set; }
    }

    /// <summary>
    /// 事業所グループのメンバー
    /// </summary>
    [DataContract]
    public class ResBusinessGroupMember
    {
        [DataMember(Order = 0)]
        public long UserKey { get; set; }

        [DataMember(Order = 1)]
        public string ObtatoId { get; set; }

        [DataMember(Order = 2)]
        public bool IsDriveAdmin { get; set; }

        [DataMember(Order = 3)]
        public string UserLastName { get; set; }

        [DataMember(Order = 4)]
        public string UserFirstName { get; set; }
    }
}
