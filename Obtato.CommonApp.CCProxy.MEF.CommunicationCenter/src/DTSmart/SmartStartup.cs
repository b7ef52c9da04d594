/*
 * Exports an ISmartStartup through MEF that forwards a startup request to a single helper created
 * in its constructor and returns the helper's Boolean result. The helper is owned by this object.
 * On an explicit Dispose it is disposed and the reference is cleared.
 */
using System;
using System.ComponentModel.Composition;
using Obtato.CommonApp.CCProxy.ModuleLoader.DTSmart;

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.DTSmart
{
    /// <summary>
    /// 報酬管理単票を起動する機能
    /// </summary>
    [Export(typeof(ISmartStartup))]
    public class SmartStartup : ISmartStartup
    {
        #region Field

        /// <summary>
        /// Set by the first Dispose call so later calls return at once.
        /// </summary>
        private Boolean isDisposed;
        /// <summary>
        /// The only collaborator; it holds null after an explicit Dispose.
        /// </summary>
        private Communication.ExternalExecute.DTSmart.ISmartStartup instance;

        #endregion

        #region Method

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~SmartStartup()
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
            // The helper is a managed object, so it is released only on the explicit path, not
            // from the finalizer.
            if (disposing)
            {
                this.instance.Dispose();
                // After this, calling Execute dereferences null and throws NullReferenceException
                // instead of reaching a disposed helper.
                this.instance = null;
            }
            // Set last, so if the helper's Dispose throws, the flag stays false and the reference
            // stays set.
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
        /// 報酬管理単票を起動する機能コンストラクタ
        /// </summary>
        public SmartStartup()
        {
            // Each SmartStartup instance owns its own helper.
            this.instance = new Communication.ExternalExecute.DTSmart.SmartStartup();
        }

        #endregion

        #region イベント


        #endregion

        #region publicメソッド

        /// <summary>
        /// 報酬管理単票を起動する機能
        /// </summary>
        /// <param name="parent">親ウィンドウハンドル</param>
        /// <param name="isFirst">起動種別</param>
        /// <returns>結果(True:正常 False:失敗)</returns>
        public Boolean Execute(IntPtr parent, Boolean isFirst)
        {
            // Both arguments are passed through and the helper's Boolean is returned unchanged,
            // true on success and false on failure, as documented.
            return this.instance.Execute(parent, isFirst);
        }

        #endregion

        #region privateメソッド

        #endregion

    }
}
