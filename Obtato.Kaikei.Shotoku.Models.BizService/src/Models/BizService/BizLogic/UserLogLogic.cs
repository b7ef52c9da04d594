/*
 * Writes operation-log entries for start-up, shutdown and printing through an adapter resolved
 * from the container. Start-up and shutdown are logged under the module name from Resources with
 * an empty description. Print entries are written through the IUserLogAdapter_V2 interface of the
 * same adapter. They are written only when the accounting version set through KaikeiMajorVersion
 * and KaikeiMinorVersion is 23.1 or later.
 */
namespace Obtato.Kaikei.Shotoku.Models.BizService.BizLogic
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using Obtato.Kaikei.Shotoku.Models.BizAdapter;
    using Obtato.Kaikei.Shotoku.Models.BizService.BaseClasses;
    using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;
    using Obtato.Kaikei.Shotoku.Models.BizService.Properties;

    /// <summary>
    /// 操作ログBizLogicクラス
    /// </summary>
    public class UserLogLogic : DisposableBase, IUserLogLogic
    {
        /// <summary>
        /// 詳細（空文字）
        /// </summary>
        private static readonly string _desc = string.Empty;

        /// <summary>
        /// 会計のメジャー・バージョン
        /// </summary>
        private int majorVer = 0;

        /// <summary>
        /// 会計のマイナー・バージョン
        /// </summary>
        private int minorVer = 0;

        /// <summary>
        /// インスタンスコンテナ
        /// </summary>
        private IInstanceContainer container;

        /// <summary>
        /// 操作ログアダプタ
        /// </summary>
        private IUserLogAdapter adapter;

        /// <summary>
        /// 会計のメジャー・バージョン
        /// </summary>
        public int KaikeiMajorVersion
        {
            get { return this.majorVer; }
            set { this.majorVer = value; }
        }

        /// <summary>
        /// 会計のマイナー・バージョン
        /// </summary>
        public int KaikeiMinorVersion
        {
            get { return this.minorVer; }
            set { this.minorVer = value; }
        }

        /// <summary>
        /// 印刷対象かどうか
        /// </summary>
        private bool isAvailablePrint
        {
            // Example: 22.9 and 23.0 give false, while 23.1 and 24.0 give true. Both versions
            // default to 0, so printing stays off until a caller sets them.
            get { return ((23 < this.KaikeiMajorVersion) || (23 == this.KaikeiMajorVersion && 1 <= this.KaikeiMinorVersion)); }
        }

        #region コンストラクタ

        /// <summary>
        /// The log adapter is resolved once and kept until disposal.
        /// </summary>
        public UserLogLogic(
            IInstanceContainer container
            )
            : base(container)
        {
            this.container = container;
            this.adapter = this.container.Resolve<IUserLogAdapter>();
        }

        #endregion コンストラクタ

        /// <summary>
        /// 起動情報を記録します。
        /// </summary>
        public void Bootstrap()
        {
            // Disposal is checked before the base Execute guard, so a disposed instance throws
            // ObjectDisposedException first.
            this.ThrowIfDisposed();

            // 情報編集
            Execute(() =>
                        {
                            this.adapter.AppendLog_Bootstrap(Resources.モジュール名, _desc);
                        });
        }

        /// <summary>
        /// シャットダウン情報を記録します。
        /// </summary>
        public void Shutdown()
        {
            this.ThrowIfDisposed();

            // 情報編集
            Execute(() =>
                        {
                            this.adapter.AppendLog_Shutdown(Resources.モジュール名, _desc);
                        });
        }

        /// <summary>
        /// 印刷情報を記録します。
        /// </summary>
        /// <param name="screenName">表示名</param>
        /// <param name="description">詳細</param>
        [SuppressMessage("Microsoft.Design", "CA1062:NullReferenceExceptionの可能性", Justification = "asの時点でNullチェックしているので不要")]
        public void Print(string screenName, string description)
        {
            // When the version gate is false the method returns at once, with no disposal check
            // and no log entry.
            if (this.isAvailablePrint == true)
            {
                this.ThrowIfDisposed();

                // 情報編集
                Execute(() =>
                            {
                                (this.adapter as IUserLogAdapter_V2).AppendLog_Print(screenName, description);
                            });
            }
        }

        #region IDisposable
        protected override void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                // Only the log adapter is released, and only on explicit disposal; the flag is set
                // in either case, so later calls throw through ThrowIfDisposed.
                if (disposing && this.adapter != null)
                {
                    this.adapter.Dispose();
                    this.adapter = null;
                }

                this._disposed = true;
            }
        }
        #endregion
    }
}
