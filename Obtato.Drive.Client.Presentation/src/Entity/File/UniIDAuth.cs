/*
 * Authentication-info model preset to the UniID authentication type, with IsSave false and an
 * empty ID and password.
 */
#region usings
using Obtato.Drive.Bussiness.Entity.Ex;
using Obtato.Drive.Bussiness.Entity.Ex.EnumType;
using Obtato.Drive.Client.Model.Presentation;
#endregion

namespace Obtato.Drive.Client.Presentation.Entity.File
{
    /// <summary>
    /// 会計IDオンライン認証情報
    /// </summary>
    public class UniIDAuth : AuthInfoBaseModel
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public UniIDAuth()
        {
            this.AuthType = AuthenticationType.UniID;
            this.IsSave = false;
            this.Password = string.Empty;
            this.Id = string.Empty;
        }
    }
}
