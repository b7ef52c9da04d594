/*
 * Signs in through a foreground proxy with the ID and password of the first auth info, then
 * registers the result. On success it merges the recycle model and, for each support entry,
 * registers a result and merges a customer root. It repeats the login on a customer background
 * proxy for each valid support root, and finally logs in on the common background proxy. On
 * failure the proxy manager is cleared.
 */
using Obtato.Drive.Client.Model.Presentation;
using Obtato.Drive.Bussiness.Entity.Ex.Plain;
using Obtato.Drive.Bussiness.Entity.Ex.Plain.MyPage;

namespace Obtato.Drive.Client.Model.Command
{
    /// <summary>
    /// 弥生IDログインを実行するコマンドです。
    /// </summary>
    public class CallObtatoIdLogin : ApiBase
    {
        /// <summary>
        /// 新しいインスタンスを作成します。
        /// </summary>
        public CallObtatoIdLogin()
            : base(false)
        {
        }

        /// <summary>
        /// 弥生ID認証コマンドを実行します。
        /// </summary>
        public override void Execute(object parameter)
        {
            var proxy = AppModel.Instance.Login.ProxyManager.GenerateProxy(ProxyType.ForegroundProxy);
            AuthInfoBaseModel authInfo = AppModel.Instance.Login.AuthInfoList[0];

            // The same authentication info is reused for every later login call, so all proxies
            // authenticate with one ID and password.
            AuthenticationInfo auth = new AuthenticationInfo()
            {
                AuthType = authInfo.AuthType,
                Registration = authInfo.Id,
                Identification = authInfo.Password
            };

            AuthObtatoDriveInfo apiResult = (AuthObtatoDriveInfo)ExecuteApi(API_LOGIN, auth, proxy);

            AuthResultModel result = new AuthResultModel(authInfo, apiResult);
            AppModel.Instance.Login.RegistAuthResult(result);

            if (result.IsSuccess)
            {
                AppModel.Instance.ObtatoDrive.MergeRecycleModel();

                foreach (AuthSupportInfo entity in apiResult.SupportList)
                {
                    AuthResultModel supportResult = new AuthResultModel(authInfo, entity);
                    AppModel.Instance.Login.RegistAuthResult(supportResult);
                    // The merged model's IsValid decides whether this support customer gets its
                    // own login, and the background proxy is keyed by the model's CustomerNo.
                    var model = AppModel.Instance.ObtatoDrive.MergeCustomerRootModel(supportResult);

                    // 有効なサポート先についてもログインAPIを呼ぶ
                    if (model.IsValid)
                    {
                        //  サポート先のバックグラウンドプロキシを取得し、API実行
                        var supportProxy = AppModel.Instance.Login.ProxyManager.GenerateProxy(ProxyType.CustomerBackgroundProxy, model.CustomerInfo.CustomerNo);
                        // The results of these extra logins are not stored; only the foreground
                        // result was registered.
                        ExecuteApi(API_LOGIN, auth, supportProxy);
                    }
                }

                // 共通情報用のバックグラウンドプロキシでもログインAPIを実行
                var commonProxy = AppModel.Instance.Login.ProxyManager.GenerateProxy(ProxyType.CommonBackgroundProxy);
                ExecuteApi(API_LOGIN, auth, commonProxy);
            }
            else
            {
                AppModel.Instance.Login.ProxyManager.Clear();
            }
        }
    }
}
