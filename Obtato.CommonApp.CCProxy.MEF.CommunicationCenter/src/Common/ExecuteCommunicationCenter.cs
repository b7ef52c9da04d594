/*
 * Exposes a MEF-exported entry point that passes a tab ID and product ID to a process loader's
 * Boot method. The loader is created once in the constructor and shared by every Execute call.
 * Dispose only records that it has run and leaves the loader as it is.
 */
using System;
using System.ComponentModel.Composition;
using Obtato.CommonApp.CCProxy.Communication.Util;
using Obtato.CommonApp.CCProxy.ModuleLoader.Common;

namespace Obtato.CommonApp.CCProxy.MEF.CommunicationCenter.Common
{
    /// <summary>
    /// メイン画面起動機能
    /// </summary>
    [Export(typeof(IExecuteCommunicationCenter))]
    public class ExecuteCommunicationCenter : IExecuteCommunicationCenter
    {
        #region Field

        /// <summary>
        /// Created once in the constructor and reused by every Execute call; never reassigned in
        /// this class.
        /// </summary>
        private ICommunicationCenterProcessLoader loader; //指定プロセスのモジュールを読み込む処理
        /// <summary>
        /// Set by the first Dispose call so later calls return at once.
        /// </summary>
        private Boolean isDisposed;

        #endregion

        #region Method

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ExecuteCommunicationCenter()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">管理・非管理フラグ</param>
        protected virtual void Dispose(Boolean disposing)
        {
            // Makes repeated Dispose calls, or a finalizer run after an explicit call, do nothing.
            if (this.isDisposed) return;
            this.isDisposed = true;
        }

        /// <summary>
        /// リソースの解放
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // The object is already disposed, so the finalizer is skipped and Dispose(false) will
            // not run again later.
            GC.SuppressFinalize(this);
        }

        #endregion

        #region プロパティー

        #endregion

        #region コンストラクタ

        /// <summary>
        /// メイン画面起動機能コンストラクタ
        /// </summary>
        public ExecuteCommunicationCenter()
        {
            this.loader = new CommunicationCenterProcessLoader();
        }

        #endregion

        #region イベント


        #endregion

        #region publicメソッド

        /// <summary>
        /// メイン画面起動機能
        /// </summary>
        /// <param name="tabId">タブID</param>
        /// <param name="productId">製品ID</param>
        public void Execute(Int32 tabId, String productId)
        {
            // Forwards both arguments unchanged; any exception thrown by Boot reaches the caller
            // directly.
            this.loader.Boot(tabId, productId);
        }

        #endregion

        #region privateメソッド

        #endregion

    }
}
