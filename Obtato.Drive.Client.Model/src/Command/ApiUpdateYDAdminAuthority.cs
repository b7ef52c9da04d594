/*
 * Asks the management service to refresh the authority of one user, identified by ObtatoId and
 * user key. It copies the returned role code, role name and admin menu IDs into the first entry of
 * the login's AuthResultList. ExecuteApi does the serialized round trip and the result check.
 * Execute applies the response only when it reports success and the list has at least one entry.
 */
using Obtato.Drive.Client.Common;
using Obtato.Drive.Management.Interface;
using Obtato.Drive.Management.Interface.Container;
using Obtato.Drive.Management.Interface.DTO;
using Obtato.Drive.Bussiness.Entity.Ex.Tracking;
using System.Linq;
using System.ServiceModel;

namespace Obtato.Drive.Client.Model.Command
{

    /// <summary>
    /// ログインユーザー情報を更新するAPIです。
    /// </summary>
    public class ApiUpdateYDAdminAuthority : CommandBase
    {
        //YMID
        private string _obtatoId;
        //ユーザーキー
        private long _userKey;

        /// <param name="obtatoId">YMID</param>
        /// <param name="userKey">ユーザーキー</param>
        public ApiUpdateYDAdminAuthority(string obtatoId, long userKey, bool isBackground = false)
        {
            this._obtatoId = obtatoId;
            this._userKey = userKey;
        }

        /// <summary>
        /// APIを実行
        /// </summary>
        /// <param name="parameter"></param>
        public override void Execute(object parameter)
        {
            var response = this.ExecuteApi();
            // With an empty AuthResultList the response is discarded, since index zero is the only
            // entry updated.
            if (response.ResultInfo.Success && AppModel.Instance.Login.AuthResultList.Any())
            {
                AppModel.Instance.Login.AuthResultList[0].RoleCode = response.RoleCode;
                AppModel.Instance.Login.AuthResultList[0].RoleName = response.RoleName;

                // Only MenuId is copied from each returned menu. AdminMenuList in the response
                // must not be null, or Select throws ArgumentNullException.
                AppModel.Instance.Login.AuthResultList[0].AdminMenuList = response.AdminMenuList.Select(x => new Obtato.Drive.Bussiness.Entity.Ex.Tracking.AdminMenu
                {
                    MenuId = x.MenuId
                }).ToList();
            }
        }

        /// <summary>
        /// APIを呼ぶ処理
        /// </summary>
        public ResAuthorityInfo ExecuteApi()
        {
            // The channel factory is disposed when the using block ends, after the response has
            // been read and checked.
            using (var fact = ManagementServiceProxy.ChannelFactory<IManagementService>())
            {
                var hinanContainer = new MessageContainer();

                //APIに渡すパラメータを設定
                var req = new ReqAuthorityInfo()
                {
                    ObtatoId = this._obtatoId, //YMID
                    UserKey = this._userKey //ユーザーキー
                };

                //リクエスト
                var msg = new MessageContainer() { Parameter = ManagementServiceProxy.Serialize(req) };
                // The request is serialized into a MessageContainer and sent, and the returned
                // Parameter is deserialized as ResAuthorityInfo.
                var response = ManagementServiceProxy.Deserialize<ResAuthorityInfo>(fact.CreateChannel().UpdateYDAdminAuthority(msg).Parameter);

                //エラーハンドリング
                ManagementServiceProxy.CheckObtatoDriveApiResult(response.ResultInfo, default(long));
                return response;
            }
        }
    }
}
