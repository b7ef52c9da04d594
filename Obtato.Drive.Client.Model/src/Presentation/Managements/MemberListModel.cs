/*
 * Carries the member list, the role list and a result code on top of what AdminInfoBaseModel
 * provides; it holds data only and has no logic.
 */
using System.Collections.Generic;
using System.Linq.Expressions;

namespace Obtato.Drive.Client.Model.Presentation.Managements
{
    public class MemberListModel : AdminInfoBaseModel
    {
        /// <summary>
        /// メンバー一覧
        /// </summary>
        public List<MemberInfoModel> MemberList { get; set; }

        /// <summary>
        /// 権限一覧
        /// </summary>
        public List<YDAuthorityModel> RoleList { get; set; }
        /// <summary>
        /// 処理結果コード
        /// </summary>
        public int ResultCode { get; set; }
    }
}
