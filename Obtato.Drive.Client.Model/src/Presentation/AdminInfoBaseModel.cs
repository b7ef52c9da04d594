using System.Linq.Expressions;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Client.Common;

namespace Obtato.Drive.Client.Model.Presentation
{
    /// <summary>
    /// ユーザ情報プレゼンテーションΌデル
    /// </summary>
    public class AdminInfoBaseModel : PropertyChangedBase
    {

        /// <summary>
        /// ログイン中ユーザキーを取得、O定します。
        /// </summary>
        public long LoginUserKey { get; set; }

        /// <summary>
        /// やよいIdを取得、O定します。
        /// </summary>
        public string ObtatoId { get; set; }
    }
}
