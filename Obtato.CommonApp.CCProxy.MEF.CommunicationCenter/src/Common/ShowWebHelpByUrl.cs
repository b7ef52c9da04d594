/*
 * Wraps a URL-based help-display helper so that its result comes back as a JSON string. The
 * constructor creates a token reader and the help helper. Execute uses only the help helper, but
 * both are owned here and are disposed together on an explicit Dispose. The class has no MEF
 * Export attribute and is constructed directly.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.CommonApp.CCProxy.ModuleLoader.Common;

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.Common
{
    /// <summary>
    /// Webヘルプを表示する機能(Urlで指定)
    /// </summary>
    public class ShowWebHelpByUrl : IDisposable
    {
        #region Field

        /// <summary>
        /// Set by the first Dispose call so later calls return at once.
        /// </summary>
        private Boolean isDisposed;
        /// <summary>
        /// Created and disposed with this object but not read by Execute.
        /// </summary>
        private Communication.ExternalExecute.Common.IGetAccessTokenFromMMF accessTokenManager;
        private Communication.ExternalExecute.Common.IShowWebHelpByUrl instance;

        #endregion

        #region Method

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ShowWebHelpByUrl()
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
            // Both helpers are managed objects, so they are released only on the explicit Dispose
            // path, never from the finalizer.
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
        /// Webヘルプを表示する機能(Urlで指定)コンストラクタ
        /// </summary>
        public ShowWebHelpByUrl()
        {
            this.accessTokenManager = new Communication.ExternalExecute.Common.GetAccessTokenFromMMF();
            // Each ShowWebHelpByUrl instance owns its own pair of helpers; nothing is shared
            // between instances.
            this.instance = new Communication.ExternalExecute.Common.ShowWebHelpByUrl();
        }

        #endregion

        #region イベント


        #endregion

        #region publicメソッド

        /// <summary>
        /// Webヘルプを表示する機能(Urlで指定)
        /// </summary>
        /// <param name="parent">親ウインドハンドル</param>
        /// <param name="url">Webヘルプを表示するURL</param>
        /// <returns>Webヘルプを表示機能の結果</returns>
        public String Execute(IntPtr parent, String url)
        {
            // The handle and URL are passed through unchanged. The helper's result object is
            // serialized by JsonUtility, so the caller reads the outcome from the JSON text.
            return JsonUtility.ToJsonString(this.instance.Execute(parent, url));
        }

        #endregion

        #region privateメソッド

        #endregion

    }
}
