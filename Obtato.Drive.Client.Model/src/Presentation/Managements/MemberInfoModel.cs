/*
 * Extends the member base model with a numeric role, the legacy role code and name, and a
 * formatted display name. It also adds two UI-bound properties, SelectedAuthority and IsEditable,
 * that raise change notification only when their value really changes.
 */
using System;
using System.Linq.Expressions;
using Obtato.Drive.Client.Common;

namespace Obtato.Drive.Client.Model.Presentation.Managements
{
    /// <summary>
    ///    メンバー情報クラス
    /// </summary>
    [Serializable()]
    public class MemberInfoModel : MemberInfoBaseModel
    {
        /// <summary>
        ///    権限
        /// </summary>
        public int Authority { get; set; }
        /// <summary>
        /// 権限（Obtato Drive権限コード稼動前の権限ID）
        /// </summary>
        public string OldRoleCode { get; set; }
        /// <summary>
        /// 権限モデル（Obtato Drive権限コード稼動前の権限名）
        /// </summary>
        public string OldRoleName { get; set; }

        /// <summary>
        ///    ユーザ氏名
        /// </summary>
        public string UserName
        {
            // string.Format turns a null name part into an empty string, so a missing first name
            // gives the last name, a full-width space and さん.
            get { return string.Format("{0}　{1}さん", this.UserLastName, this.UserFirstName); }
        }

        /// <summary>
        /// 業務グループ管理者
        /// </summary>
        public bool IsBnsAdmin
        {
            // True only when Authority is exactly 1; every other value, 0 included, gives false.
            get { return this.Authority == 1; }
        }

        private YDAuthorityModel _selectedAuthority;
        public YDAuthorityModel SelectedAuthority
        {
            get
            {
                return _selectedAuthority;
            }
            set
            {
                // Compares with !=, so setting the same value again raises no PropertyChanged.
                if (this._selectedAuthority != value)
                {
                    this._selectedAuthority = value;
                    this.NotifyPropertyChanged(() => this.SelectedAuthority);
                }
            }
        }

        private bool _isEditable;
        public bool IsEditable
        {
            get
            {
                return _isEditable;
            }
            set
            {
                // Same guard as SelectedAuthority: PropertyChanged is raised only on a real
                // change.
                if (_isEditable != value)
                {
                    _isEditable = value;
                    this.NotifyPropertyChanged(() => this.IsEditable);
                }
            }
        }
    }
}
