/*
 * Gives derived models a dispose pattern. Dispose() runs the virtual Dispose(bool) and suppresses
 * finalization. Derived classes call ThrowIfDisposed at the start of members that must not run
 * after disposal.
 */
using System;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// ShinkokushoBModelの基底クラス
    /// </summary>
    public class ShinkokushoBModelBase : IDisposable
    {
        /// <summary>
        /// Set by Dispose(bool) and never cleared; an override that skips calling the base method
        /// must set it itself, or ThrowIfDisposed will never throw.
        /// </summary>
        protected bool _disposed = false;

        /// <summary>
        /// インスタンスの生成
        /// </summary>
        public ShinkokushoBModelBase()
            : base()
        {
        }

        /// <summary>
        /// Disposableインターフェースの実装
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 派生クラスで破棄処理を実装していく
        /// </summary>
        /// <param name="disposing">マネージドリソースの破棄</param>
        protected virtual void Dispose(bool disposing)
        {
            // Guarding on the flag makes repeated Dispose calls harmless.
            if (!_disposed)
            {
                _disposed = true;
            }
        }

        /// <summary>
        /// ユーザーが破棄されたインスタンスにアクセスしようとした場合に例外を通知
        /// </summary>
        protected void ThrowIfDisposed()
        {
            if (_disposed == true)
            {
                throw new ObjectDisposedException(this.GetType().ToString());
            }
        }
    }
}
