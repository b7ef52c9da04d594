/*
 * Calls the logout API on every proxy the proxy manager holds, then clears the login results and
 * removes all root models.
 */
using Obtato.Drive.Client.Model.Presentation;

namespace Obtato.Drive.Client.Model.Command
{
    /// <summary>
    /// ログアウトを実行するコマンドです。
    /// </summary>
    public class CallLogout : ApiBase
    {
        /// <summary>
        /// 新しいインスタンスを生成します。
        /// </summary>
        public CallLogout()
            : base(false)
        {
        }

        /// <summary>
        /// ログアウトを実行します。
        /// </summary>
        public override void Execute(object parameter)
        {
            foreach (var proxy in AppModel.Instance.Login.ProxyManager.GetAllProxy())
            {
                // A failing call is not caught here, so if any logout throws, the clearing steps
                // that follow are skipped.
                ExecuteApi(API_LOGOUT, null, proxy);
            }
            AppModel.Instance.Login.ClearResult();
            AppModel.Instance.ObtatoDrive.RootCollection.Clear();
        }
    }
}
