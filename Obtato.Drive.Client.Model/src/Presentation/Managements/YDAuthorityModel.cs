using System;
using Obtato.Drive.Client.Model.Interfaces;

namespace Obtato.Drive.Client.Model.Presentation.Managements
{
    /// <summary> 権限一覧を取得する、権限値の保持クラス </summary>
    [Serializable]
    public class YDAuthorityModel : IViewItem
    {
        /// <summary> マスタ区分コード </summary>
        public string RoleCode { get; set; }

        /// <summary> マスタ区分名称 </summary>
        public string RoleName { get; set; }

        /// <summary> 順序 </summary>
        public int Order { get; set; }

        /// <summary>
        /// IViewItem の実装
        /// </summary>
        public string Key => this.RoleCode;

        /// <summary>
        /// IViewItem の実装
        /// </summary>
        public string DisplayName => this.RoleName;
    }

}
