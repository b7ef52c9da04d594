using System;
using System.Linq.Expressions;
using Obtato.Drive.Client.Common;
using Obtato.Drive.Client.Model.Interfaces;

namespace Obtato.Drive.Client.Model.Presentation.Managements
{
    /// <summary>
    /// Member search hit shown in a list; its key is the Obtato ID, so two hits with the same ID
    /// share a key.
    /// </summary>
    [Serializable()]
    public class SearchMemberInfoModel : MemberInfoBaseModel, IViewItem
    {
        #region IViewItem メンバー

        /// <summary>
        /// 一覧表示順
        /// </summary>
        public int Order { get; set; }

        /// <summary>
        /// ユーザキー
        /// </summary>
        public string Key
        {
            get { return this.ObtatoId; }
        }

        /// <summary>
        /// 表示名
        /// </summary>
        public string DisplayName
        {
            get { return this.UserLastName + "　" + this.UserFirstName + "さん（" + this.ObtatoId + "）"; }
        }
        #endregion
    }

}
