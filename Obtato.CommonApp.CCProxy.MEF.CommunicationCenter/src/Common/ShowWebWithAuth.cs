/*
 * Exports an IShowWebWithAuth through MEF that shows a page only after an access-token read
 * succeeds. Execute first asks the token reader for a result using the caller's parent handle. It
 * then calls the display helper only when that result's status is OK. Both helpers are created in
 * the constructor, owned by this object and disposed together on an explicit Dispose.
 */
using System;
using System.ComponentModel.Composition;
using Obtato.CommonApp.CCProxy.Communication.DataDef;
using Obtato.CommonApp.CCProxy.ModuleLoader.Common;

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.Common
{
    /// <summary>
    /// シームレスログインしてブラウザを表示する機能
    /// </summary>
    [Export(typeof(IShowWebWithAuth))]
    public class ShowWebWithAuth : IShowWebWithAuth
    {
        #region Field

        private Boolean isDisposed;
        /// <summary>
        /// Consulted on every Execute call to gate whether the page is shown.
        /// </summary>
        private Communication.ExternalExecute.Common.IGetAccessTokenFromMMF accessTokenManager;
        /// <summary>
        /// Called only after a successful token read.
        /// </summary>
        private Communication.ExternalExecute.Common.IShowWebWithAuth instance;

        #endregion

        #region Method

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ShowWebWithAuth()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">管理・非管理フラグ</param>
        protected virtual void Dispose(Boolean disposing)
        {
            // Guard makes a second Dispose, or the finalizer after an explicit call, do nothing.
            if (this.isDisposed) return;
            // Helpers are managed objects, so they are disposed only on the explicit path.
            if (disposing)
            {
                this.accessTokenManager.Dispose();
                this.instance.Dispose();
            }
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
        /// シームレスログインしてブラウザを表示する機能コンストラクタ
        /// </summary>
        public ShowWebWithAuth()
        {
            this.accessTokenManager = new Communication.ExternalExecute.Common.GetAccessTokenFromMMF();
            this.instance = new Communication.ExternalExecute.Common.ShowWebWithAuth();
        }

        #endregion

        #region イベント


        #endregion

        #region publicメソッド

        /// <summary>
        /// シームレスログインしてブラウザを表示する機能
        /// </summary>
        /// <param name="parent">親ウインドハンドル</param>
        /// <param name="url">表示画面URL</param>
        /// <param name="showWaiting">待機中の表示フラグ</param>
        public void Execute(IntPtr parent, String url, Boolean showWaiting)
        {
            // The token read must come first; its status decides whether anything is displayed.
            var result = this.accessTokenManager.Execute(parent);

            // The token value itself is not passed on, only the status is checked. On any non-OK
            // status the method returns silently, and since it returns void, the caller gets no
            // sign that nothing was shown.
            if (result.Status == StatusType.OK)
                this.instance.Execute(parent, url, showWaiting);
        }

        #endregion

        #region privateメソッド

        #endregion

    }
}
