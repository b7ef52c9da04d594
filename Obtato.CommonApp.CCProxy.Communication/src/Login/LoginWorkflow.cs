/*
 * Runs the two-step login: it builds the initial login parameters, shows the login dialog modally,
 * and stops if that dialog was cancelled. Otherwise it passes the dialog's AuthCodeInfo to the
 * progress dialog and reports that dialog's Result. Both dialogs are shown modally against the
 * caller's window handle, so Execute blocks until each one closes. The progress dialog's
 * InnerException is kept in LoginException after every non-cancelled run, including successful
 * ones.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.Login.UI.View;
using Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions;

namespace Obtato.CommonApp.CCProxy.Communication.Login
{
    /// <summary>
    /// ワークフローの実行
    /// </summary>
    public class LoginWorkflow : ILoginWorkflow
    {

        #region プロパティ
        /// <summary>
        /// ログイン中に発生した例外
        /// </summary>
        public Exception LoginException { get; private set; }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public LoginWorkflow()
        {
        }
        #endregion

        #region パブリックメソッド

        /// <summary>
        /// 実行
        /// </summary>
        /// <param name="handle"></param>
        /// <param name="obtatoID"></param>
        /// <returns></returns>
        public bool Execute(IntPtr handle, string obtatoID = null)
        {
            // A non-null obtatoID is used as given with a null password; stored user data is read
            // only when the caller passes no ID.
            var loginParams = GetInitLoginParams(obtatoID);

            var loginDlgMgr = new LoginDialogManager(loginParams);

            // 第1画面（ログインダイアログ）を表示する
            // キャンセルされた場合は処理を終了する
            loginDlgMgr.Show(handle);

            if (loginDlgMgr.Cancelled)
            {
                return false;
            }

            // 第2画面（進捗ダイアログ）を表示する
            // true →連携サーバーで認証成功の場合
            // false →失敗の場合
            ProgressDialogManager prgDlgMgr = new ProgressDialogManager(loginDlgMgr.AuthCodeInfo);
            prgDlgMgr.Show(handle);
            // Set before the checks below, so callers can read the failure cause even when Execute
            // returns false.
            LoginException = prgDlgMgr.InnerException;

            // MyPortalをアクティベートしていない場合
            if (prgDlgMgr.InnerException is MyPortalNotActivatedException)
            {
                return false;
            }

            if (prgDlgMgr.Result) //ログイン成功
            { 
                return true;
            }
            else//ログイン失敗
            {
                return false;
            }

        }
        #endregion

        #region プライベートメソッド
        /// <summary>
        /// ログイン画面の初期化パラメータ取得
        /// </summary>
        /// <param name="obtatoID"></param>
        /// <returns></returns>
        private LoginParams GetInitLoginParams(string obtatoID)
        {
            try
            {
                // For example, Execute(h, "abc") yields LoginParams("abc", null) without touching
                // stored data, while Execute(h) loads the stored ID and decoded password when a
                // stored user exists.
                if (obtatoID == null)
                {
                    if (DataDef.MCUser.Exists())//ショートカット
                    {
                        var info = new DataDef.MCUser();
                        DataDef.MCUserExt.Load(info);
                        return new LoginParams(info.ObtatoID, info.DecodedPassword);
                    }
                }
            }
            catch
            {
            }

            // Reached when an ID was supplied, when no stored user exists, or when loading threw
            // (the exception is swallowed), so with no ID both values end up null.
            return new LoginParams(obtatoID, null);
        }
        #endregion
    }
}
