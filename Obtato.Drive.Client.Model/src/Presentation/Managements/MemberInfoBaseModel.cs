using System;
using Obtato.Drive.Client.Common;

namespace Obtato.Drive.Client.Model.Presentation.Managements
{
    /// <summary>
    ///    メンバー情報ベースクラス
    /// </summary>
    [Serializable()]
    public class MemberInfoBaseModel : PropertyChangedBase
    {
        /// <summary>
        ///    コンストラクタ
        /// </summary>
        public MemberInfoBaseModel()
        { }

        /// <summary>
        ///    Obtato ID
        /// </summary>
        public string ObtatoId { get; set; }

        /// <summary>
        /// ユーザＩＤ
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        ///    業務グループＩＤ
        /// </summary>
        public string BnsId { get; set; }

        /// <summary>
        /// ユーザ姓
        /// </summary>
        public string UserLastName { get; set; }

        /// <summary>
        /// ユーザ名
        /// </summary>
        public string UserFirstName { get; set; }

        /// <summary>
        /// 権限
        /// </summary>
        public YDAuthorityModel AuthorityInfo { get; set; }

        /// <summary>
        /// ユーザキー
        /// </summary>
        public long UserKey { get; set; }

    }
}
