/*
 * Base for business-logic classes. It resolves the data-control and office-settings adapters from
 * the instance container and supplies the standard dispose pattern. It also wraps database work in
 * Execute, passing a predicate built from jigyoshoAdater.IsKojin and
 * dataCtrlAdapter.IsOpenDatabase. Subclasses implement Dispose(bool), set _disposed themselves,
 * and route adapter calls through Execute.
 */
namespace Obtato.Kaikei.Shotoku.Models.BizService.BaseClasses
{
    using System;
    using Obtato.Kaikei.Shotoku.Models.BizAdapter;
    using Obtato.Kaikei.Shotoku.Models.BizService.InstanceContainer;
    using Obtato.Kaikei.Shotoku.Models.BizService.ServiceUtil;
    using System.Diagnostics.CodeAnalysis;

    /// <summary>
    /// Dipose対象クラスの抽象基底クラスです
    /// </summary>
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification="中身が無い空のclassなのでアラートを抑止する")]
    public abstract class DisposableBase : IDisposable
    {
        /// <summary>
        /// Set only by subclass Dispose(bool) overrides; ThrowIfDisposed reads it, so a subclass
        /// that never sets it never reports disposal.
        /// </summary>
        protected bool _disposed = false;

        /// <summary>
        /// データコントロールアダプタ
        /// </summary>
        protected IDataCtrlAdapter dataCtrlAdapter;

        /// <summary>
        /// 事業所設定アダプタ
        /// </summary>
        protected IJigyoshoSetteiAdapter jigyoshoAdater;

        /// <summary>
        /// リソースを解放します。
        /// </summary>
        /// <param name="disposing">Disposeメソッドからの呼出しの場合はtrue</param>
        protected abstract void Dispose(bool disposing);

        /// <summary>
        /// 各クラスで実装されているIDisposeインターフェースからの呼出し
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            // The finalizer is suppressed after explicit disposal so Dispose(false) does not run
            // again later.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Finalizer（デストラクタ）
        /// </summary>
        ~DisposableBase()
        {
            // Runs on the finalizer thread with disposing false; overrides must then leave managed
            // members such as adapters alone, and the subclasses here release them only when
            // disposing is true.
            Dispose(false);
        }

        /// <summary>
        /// メソッド実行前に既に破棄されているかチェック
        /// </summary>
        protected void ThrowIfDisposed()
        {
            if (this._disposed == true)
            {
                throw new ObjectDisposedException( this.GetType().ToString() );
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="container">インスタンスコンテナ</param>
        public DisposableBase(IInstanceContainer container)
        {
            // Resolved once at construction; the Execute predicates read these same instances on
            // every call.
            dataCtrlAdapter = container.Resolve<IDataCtrlAdapter>();
            jigyoshoAdater = container.Resolve<IJigyoshoSetteiAdapter>();
        }

        /// <summary>
        /// databaseを利用する関数の中で個人データベースに接続していない場合はExceptionを生成する
        /// </summary>
        /// <typeparam name="TResult">戻り値の型</typeparam>
        /// <param name="action">実行する処理</param>
        /// <returns>処理の戻り値</returns>
        protected virtual TResult Execute<TResult>(Func<TResult> action)
        {
            // The check is passed as a lambda, not evaluated here, so it reflects the adapters'
            // state when DatabaseValidator invokes it rather than when this method was entered.
            return DatabaseValidator.Execute<TResult>(
                action, 
                () => {return jigyoshoAdater.IsKojin && dataCtrlAdapter.IsOpenDatabase;}
            );
        }

        /// <summary>
        /// databaseを利用する関数の中で個人データベースに接続していない場合はExceptionを生成する
        /// </summary>
        /// <param name="action">実行する処理</param>
        protected virtual void Execute(Action action)
        {
            DatabaseValidator.Execute(
                action,
                () => { return jigyoshoAdater.IsKojin && dataCtrlAdapter.IsOpenDatabase; }
            );
        }
    }
}
