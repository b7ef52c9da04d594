/*
 * Wraps a help-display helper so that its result comes back as a JSON string rather than as a
 * result object. The constructor creates both a token reader and the help helper. Execute uses
 * only the help helper, but both are owned here and are disposed together on an explicit Dispose.
 * The class carries no MEF Export attribute, so callers construct it directly.
 */
using System;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.CommonApp.CCProxy.ModuleLoader.Common;

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.Common
{
    /// <summary>
    /// Webヘルプを表示する機能
    /// </summary>
    public class ShowWebHelp : IDisposable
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
        private Communication.ExternalExecute.Common.IShowWebHelp instance;

        #endregion

        #region Method

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ShowWebHelp()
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
            // path.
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
        /// Webヘルプを表示する機能コンストラクタ
        /// </summary>
        public ShowWebHelp()
        {
            this.accessTokenManager = new Communication.ExternalExecute.Common.GetAccessTokenFromMMF();
            // Each ShowWebHelp instance owns its own pair of helpers; nothing is shared between
            // instances.
            this.instance = new Communication.ExternalExecute.Common.ShowWebHelp();
        }

        #endregion

        #region イベント


        #endregion

        #region publicメソッド

        /// <summary>
        /// Webヘルプを表示する機能
        /// </summary>
        /// <param name="parent">親ウインドハンドル</param>
        /// <param name="productExeFullPath">指定製品のフルパス</param>
        /// <param name="helpID">ヘルプID</param>
        /// <returns>Webヘルプを表示機能の結果</returns>
        public String Execute(IntPtr parent, String productExeFullPath, Int32 helpID)
        {
            // The three arguments are passed through unchanged. Whatever result object the helper
            // returns is serialized by JsonUtility, so outcomes reach the caller inside the JSON
            // text rather than as a distinct return value.
            return JsonUtility.ToJsonString(this.instance.Execute(parent, productExeFullPath, helpID));
        }

        #endregion

        #region privateメソッド

        #endregion

    }
}
