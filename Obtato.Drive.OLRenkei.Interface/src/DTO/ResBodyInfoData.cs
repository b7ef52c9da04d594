using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Obtato.Drive.OLRenkei.Interface.DTO
{
    /// <summary>
    /// ボディ情報定義 in DL
    /// </summary>
    [DataContract]
    public class BodyInfoForWeb
    {

        /// <summary>
        /// コメント情報
        /// </summary>
        [DataMember(Order = 0, Name = "comment_info")]
        public List<resCommentInfoForWeb> CommentInfo { get; set; }

    }

    /// <summary>
    /// コメント情報定義 in DL
    /// </summary>
    [DataContract]
    public class resCommentInfoForWeb
    {
        /// <summary>
        /// 送信日時
        /// </summary>
        [DataMember(Order = 0, Name = "comment_date_time")]
        public DateTime CommentDateTime { get; set; }

        /// <summary>
        /// 送信者作成者の事業グループ名
        /// </summary>
        [DataMember(Order = 1, Name = "bns_grp_name")]
        public string GroupName { get; set; }

        /// <summary>
        /// 送信者名
        /// </summary>
        [DataMember(Order = 2, Name = "user_name")]
        public string UserName { get; set; }

        /// <summary>
        /// 送信者作成者のID
        /// </summary>
        [DataMember(Order = 3, Name = "obtato_id")]
        public string ObtatoId { get; set; }

        /// <summary>
        /// コメント本文
        /// </summary>
        [DataMember(Order = 4, Name = "comment_text")]
        public string CommentText { get; set; }

    }

}
