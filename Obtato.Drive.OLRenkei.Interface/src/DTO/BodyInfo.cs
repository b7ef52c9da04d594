using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Drive.OLRenkei.Interface.DTO
{
    /// <summary>
    /// ボディ情報定義
    /// </summary>
    [DataContract]
    public class BodyInfo
    {

        /// <summary>
        /// コメント情報
        /// </summary>
        [DataMember(Order = 0, Name = "comment_info")]
        public List<resCommentInfo> CommentInfo { get; set; }
        /// <summary>
        /// 既読情報
        /// </summary>
        [DataMember(Order = 1, Name = "kidoku_info")]
        public List<resKidokuInfo> KidokuInfo { get; set; }
    }

    /// <summary>
    /// コメント情報定義
    /// </summary>
    [DataContract]
    public class resCommentInfo
    {
        /// <summary>
        /// 種別
        /// </summary>
        [DataMember(Order = 1, Name = "service_type")]
        public string ServiceType { get; set; }

        /// <summary>
        /// シリアルキー
        /// </summary>
        [DataMember(Order = 2, Name = "service_key")]
        public string ServiceKey { get; set; }

        /// <summary>
        /// コメント識別ID
        /// </summary>
        [DataMember(Order = 3, Name = "comment_id")]
        public Guid CommentId { get; set; }

        /// <summary>
        /// 送信日時
        /// </summary>
        [DataMember(Order = 4, Name = "comment_date_time")]
        public DateTime CommentDateTime { get; set; }

        /// <summary>
        /// 送信者作成者の事業グループ名
        /// </summary>
        [DataMember(Order = 5, Name = "group_name")]
        public string GroupName { get; set; }

        /// <summary>
        /// 送信者名
        /// </summary>
        [DataMember(Order = 6, Name = "user_name")]
        public string UserName { get; set; }

        /// <summary>
        /// 送信者作成者のID
        /// </summary>
        [DataMember(Order = 7, Name = "obtato_id")]
        public string ObtatoId { get; set; }

        /// <summary>
        /// コメント本文
        /// </summary>
        [DataMember(Order = 8, Name = "comment_text")]
        public string CommentText { get; set; }

    }

    /// <summary>
    /// 既読情報定義
    /// </summary>
    [DataContract]
    public class resKidokuInfo
    {
        /// <summary>
        /// ユーザーID
        /// </summary>
        [DataMember(Order = 0, Name = "user_id")]
        public string UserId { get; set; }

        /// <summary>
        /// 種別
        /// </summary>
        [DataMember(Order = 2, Name = "service_type")]
        public string ServiceType { get; set; }

        /// <summary>
        /// シリアルキー
        /// </summary>
        [DataMember(Order = 3, Name = "service_key")]
        public string ServiceKey { get; set; }

        /// <summary>
        /// あとで見るフラグ
        /// </summary>
        [DataMember(Order = 4, Name = "late_look_flg")]
        public string LaterLookFlg { get; set; }

        /// <summary>
        /// 最終閲覧日時
        /// </summary>
        [DataMember(Order = 5, Name = "last_read_date_time")]
        public DateTime LastReadDateTime { get; set; }
    }
}
