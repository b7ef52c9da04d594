using Obtato.YmUtil;

namespace Obtato.NorviTor.UpdateFireworks
{
    /// <summary>
    /// 個々のシナリオを実行するオブジェクトの基底型です。
    /// 派生型にシナリオを構成する各処理を実装します。
    /// </summary>
    /// <remarks>
    /// すべての派生型はこのクラスを継承して作成します。
    /// </remarks>
    public abstract class FireworksBase
    {
        /// <summary>
        /// 初期化します。
        /// </summary>
        protected FireworksBase()
        {
        }

        /// <summary>
        /// ロガー。
        /// </summary>
        protected static readonly Logger log = new Logger();

        /// <summary>
        /// シナリオの中断が求められているかどうか
        /// </summary>
        private bool isCancelled;

        /// <summary>
        /// シナリオを構成する処理の実体が起動します。
        /// </summary>
        /// <param name="context">
        /// 必要な情報を格納するコンテキスト。
        /// </param>
        public abstract void Fire(FireworkContext context);

        /// <summary>
        /// 中断判定とその操作で、処理中の非同期パスの動作が競合しないようにロックを取るオブジェクト
        /// </summary>
        private object cancelLock = new object();

        /// <summary>
        /// シナリオの中断が求められているかどうかを取得します。
        /// </summary>
        protected bool IsCancelled
        {
            // The lock lets the worker thread see a Cancel made from another thread.
            get
            {
                lock (this.cancelLock)
                {
                    return this.isCancelled;
                }
            }
        }

        /// <summary>
        /// シナリオの中断を求めます。
        /// </summary>
        public void Cancel()
        {
            lock (this.cancelLock)
            {
                this.isCancelled = true;
            }
        }
    }
}
