/*
 * Exports an ILoginExternal through MEF that answers two session questions by delegating to two
 * helpers created in its constructor: one reads an access token, the other checks whether a login
 * exists. GetAccessToken turns the helper's status-bearing result into a plain string and gives an
 * empty string for any status other than OK. Both helpers are owned by this object and are
 * disposed together when Dispose is called explicitly.
 */
using System;
using System.ComponentModel.Composition;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.ModuleLoader.Common;

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.Common
{
    /// <summary>
    /// ログイン機能
    /// </summary>
    [Export(typeof(ILoginExternal))]
    public class LoginExternal : ILoginExternal
    {
        #region Field

        private Boolean isDisposed;
        /// <summary>
        /// Used only by GetAccessToken; owned and disposed by this object.
        /// </summary>
        private Communication.ExternalExecute.Common.IGetAccessTokenFromMMF accessTokenManager; // アクセストークンを取得する機能
        /// <summary>
        /// Used only by IsLoggedIn; owned and disposed by this object.
        /// </summary>
        private Communication.ExternalExecute.Common.ILoginChecker loginChecker; // アクセストークン有無を確認する機能

        #endregion

        #region Method

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~LoginExternal()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">管理・非管理フラグ</param>
        protected virtual void Dispose(Boolean disposing)
        {
            if (this.isDisposed) return;
            // The helpers are managed objects, so they are disposed only on the explicit path and
            // not from the finalizer, where they may already have been finalized.
            if (disposing)
            {
                this.accessTokenManager.Dispose();
                this.loginChecker.Dispose();
            }
            // Set after the helper calls, so if a helper's Dispose throws, a later Dispose call
            // tries again.
            this.isDisposed = true;
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #endregion

        #region プロパティー

        #endregion

        #region コンストラクタ

        /// <summary>
        /// ログイン機能コンストラクタ
        /// </summary>
        public LoginExternal()
        {
            this.accessTokenManager = new Communication.ExternalExecute.Common.GetAccessTokenFromMMF();
            this.loginChecker = new Communication.ExternalExecute.Common.LoginChecker();
        }

        #endregion

        #region イベント


        #endregion

        #region publicメソッド

        /// <summary>
        /// アクセストークンを取得する
        /// </summary>
        /// <param name="handle">親ウインドハンドル</param>
        public String GetAccessToken(IntPtr handle)
        {
            // The parent handle is passed through unchanged to the token reader.
            var result = this.accessTokenManager.Execute(handle);

            // Example: a result with Status OK and token "abc" returns "abc".
            if (result.Status == StatusType.OK)
                return result.AccessToken;

            // Every non-OK status collapses to String.Empty, so the caller cannot tell from the
            // return value which failure occurred.
            return String.Empty;
        }

        /// <summary>
        /// ログインされているか確認する
        /// </summary>
        public Boolean IsLoggedIn()
        {
            // Returns the checker's answer unchanged.
            return this.loginChecker.IsLoggedIn();
        }

        #endregion

        #region privateメソッド

        #endregion

    }
}
