using System;
using System.Runtime.Serialization;

namespace Obtato.Drive.OLRenkei.Interface.DTO
{
    /// <summary>
    /// コメント情報定義
    /// </summary>
    [DataContract]
    public class CommentInfoDto
    {
        /// <summary>
        /// アクセストークン
        /// </summary>
        [DataMember(Order = 0, Name = "access_token")]
        public string AccessToken { get; set; }

        /// <summary>
        /// 業務ID
        /// </summary>
        [DataMember(Order = 1, Name = "session_id")]
        public Guid SessionId { get; set; }

        /// <summary>
        /// スレッド識別ID
        /// </summary>
        [DataMember(Order = 2, Name = "thread_id")]
        public Guid ThreadId { get; set; }

        /// <summary>
        /// 種別
        /// </summary>
        [DataMember(Order = 2, Name = "get_mode")]
        public char GetMode { get; set; }

        /// <summary>
        /// 種別
        /// </summary>
        [DataMember(Order = 3, Name = "service_type")]
        public string ServiceType { get; set; }

        /// <summary>
        /// シリアルキー
        /// </summary>
        [DataMember(Order = 4, Name = "service_key")]
        public string ServiceKey { get; set; }

        /// <summary>
        /// コメント本文
        /// </summary>
        [DataMember(Order = 5, Name = "comment_text")]
        public string CommentText { get; set; }

        /// <summary>
        /// 最終既読日時
        /// </summary>
        [DataMember(Order = 6, Name = "last_already_read_datetime")]
        public DateTime LastAlreadyReadDatetime { get; set; }

        /// <summary>
        /// あとで見るフラグ
        /// </summary>
        [DataMember(Order = 7, Name = "later_look_flg")]
        public string LaterLookFlg { get; set; }

        /// <summary>
        /// リスト表示判定フラグ
        /// </summary>
        [DataMember(Order = 8, Name = "list_disp_flg")]
        public string ListDispFlg { get; set; }

        /// <summary>
        /// コメント識別ID
        /// </summary>
        [DataMember(Order = 9, Name = "comment_id")]
        public Guid CommentId { get; set; }

        /// <summary>
        /// 送信日時
        /// </summary>
        [DataMember(Order = 10, Name = "comment_date_time")]
        public DateTime CommentDatetime { get; set; }

        /// <summary>
        /// MPバージョン
        /// </summary>
        [DataMember(Order = 11, Name = "mp_version")]
        public string MpVersion { get; set; }
    }
}
