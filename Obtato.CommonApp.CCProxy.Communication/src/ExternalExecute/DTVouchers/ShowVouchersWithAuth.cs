/*
 * Shows voucher images for a jigyoshoToken by handing each call to a new ShowVouchersWorkflow and
 * returning its ShowVouchersWithAuthResult.
 */
namespace Obtato.CommonApp.CCProxy.Communication.ExternalExecute.DTVouchers
{
    using System;
    using Obtato.CommonApp.CCProxy.Communication.DataDef;
    using Obtato.CommonApp.CCProxy.Communication.DTVouchers;

    /// <summary>
    /// ShowVouchersWithAuth
    /// </summary>
    public class ShowVouchersWithAuth : IShowVouchersWithAuth
    {
        #region メンバ変数

        /// <summary>
        /// 破棄済みかどうか。
        /// </summary>
        private bool isDisposed;

        #endregion

        #region "Execute メソッド"

        /// <summary>
        /// プレイン領収書画像表示処理
        /// </summary>
        /// <param name="parent">親ハンドル</param>
        /// <param name="jigyoshoToken">事業所トークン</param>
        /// <returns>処理結果</returns>
        public ShowVouchersWithAuthResult Execute(IntPtr parent, Guid jigyoshoToken)
        {
            ShowVouchersWorkflow showVouchersWorkflow = new ShowVouchersWorkflow();
            // parent and jigyoshoToken pass straight to the workflow. Nothing here catches its
            // exceptions or changes its result.
            return showVouchersWorkflow.Execute(parent, jigyoshoToken);
        }
        #endregion

        #region "デストラクタ"

        /// <summary>
        /// デストラクタ。
        /// </summary>
        ~ShowVouchersWithAuth()
        {
            Dispose(false);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected virtual void Dispose(bool disposing)
        {
            if (this.isDisposed)
            {
                return;
            }
            // Sets the flag only; the class holds no resources.
            this.isDisposed = true;
        }

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            // Suppresses the finalizer once Dispose has run explicitly.
            GC.SuppressFinalize(this);
        }

        #endregion
    }
}
