using System;
using System.Collections.Generic;

namespace Obtato.Drive.Client.Model.Presentation.Managements
{
    /// <summary>
    /// One pending permission change per user and file: the code before the edit and the code to
    /// save.
    /// </summary>
    [Serializable()]
    public class OperationPermissionsInfoModel
    {
        /// <summary>
        /// ユーザキー
        /// </summary>
        public long UserKey { get; set; }

        /// <summary>
        /// ファイルID
        /// </summary>
        public long FileId { get; set; }

        /// <summary>
        /// 変更前保存執行権限コード
        /// </summary>
        public string BeforePermissionCode { get; set; }

        /// <summary>
        /// 保存執行権限コード
        /// </summary>
        public string AfterPermissionCode { get; set; }
    }

    /// <summary>
    /// List of permission changes sent or received as one batch, with the server's result code.
    /// </summary>
    public class OperationPermissionsListModel : AdminInfoBaseModel
    {
        /// <summary>
        /// 保存執行権限一覧
        /// </summary>
        public List<OperationPermissionsInfoModel> oplist { get; set; }
        /// <summary>
        /// 処理結果コード
        /// </summary>
        public int ResultCode { get; set; }
    }
}
