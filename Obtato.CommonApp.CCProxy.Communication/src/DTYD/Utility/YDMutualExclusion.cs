/*
 * Base for the drive data files that guards access with a named Windows mutex, which every process
 * opening the same name shares. Subclasses pass their name to the constructor and return it from
 * GetMutexName. Callers acquire with BeginTry or ReBegin and must call End on the thread that
 * acquired, because only the owner can release a mutex. Dispose closes the handle.
 */
using Obtato.CommonApp.CCProxy.Communication.DataDef.Exceptions;
using System;
using System.Threading;

namespace Obtato.CommonApp.CCProxy.Communication.DTYD.Utility
{
    /// <summary>
    /// YDのファイル操作周りの相互排他
    /// </summary>
    public class YDMutualExclusion : IDisposable
    {
        // =============================
        // 定数定義
        // =============================
        /// <summary>
        /// Mutex取得リトライ回数
        /// </summary>
        private static readonly int RETRY = 10;

        /// <summary>
        /// Mutex取得リトライ時ウェイト
        /// </summary>
        private static readonly int WAIT = 3000;
        // =============================
        // 変数定義
        // =============================
        /// <summary>
        /// mutex
        /// </summary>
        private Mutex _mutex = null;

        /// <summary>
        /// Keeps Dispose from closing the handle more than once.
        /// </summary>
        private bool disposedValue;

        // =============================
        // 関数定義
        // =============================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="mutexName">Mutex名</param>
        public YDMutualExclusion(string mutexName)
        {
            // The mutex is not owned at creation; ownership comes only from a successful wait.
            _mutex = new Mutex(false, mutexName);
        }

        /// <summary>
        /// Disposeする
        /// </summary>
        /// <param name="disposing">disposing</param>
        protected virtual void Dispose(bool disposing)
        {
            // A second Dispose call finds the flag set and does nothing.
            if (!disposedValue)
            {
                if (disposing)
                {
                    // マネージ状態を破棄します (マネージ オブジェクト)
                    _mutex?.Close();
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            // このコードを変更しないでください。クリーンアップ コードを 'Dispose(bool disposing)' メソッドに記述します
            Dispose(disposing: true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// 相互排他持続に対する取得を行う
        /// ※処理開始時作用の作用なのでトランザクションで囲う必要はありません。
        /// </summary>
        /// <returns>予約成否 (true:成功 / false:失敗)</returns>
        protected bool BeginTry(DelegateCancelCheck delegateCancelCheck = null)
        {
            // An AbandonedMutexException means the previous owner ended without releasing. The
            // wait still grants ownership, so returning true leaves the mutex held and End must
            // still be called.
            try
            {
                // At most 10 attempts of 3000 ms each, about 30 seconds in all. The delegate runs
                // before every attempt, and any exception it throws leaves the loop uncaught.
                for (int i = 0; i < RETRY; i++)
                {
                    // キャンセルチェックを実施( 無い場合も考慮 )
                    delegateCancelCheck?.Invoke();

                    if (_mutex.WaitOne(WAIT) == true)
                    {
                        // 成功
                        return true;
                    }
                }
            }
            catch (AbandonedMutexException ae)
            {
                // trueの場合は次のスレッドで解放する値取れなかったので問題無し。
                return true;
            }

            // 失敗
            return false;
        }

        /// <summary>
        /// 中断された排他制御を再開する。<br/>
        /// 主に無限ループ中に中断された場合に使用する。
        /// </summary>
        /// <param name="mutexName">Mutex名</param>
        /// <returns>予約成否(true:成功 / false:失敗)</returns>
        protected bool ReBeginTry(string mutexName)
        {
            try
            {
                // Opens a new handle to the named mutex and replaces the stored one, then retries
                // as BeginTry does but without a cancel check.
                _mutex = new Mutex(false, mutexName);
                for (int i = 0; i < RETRY; i++)
                {
                    if (_mutex.WaitOne(WAIT) == true)
                    {
                        // 成功
                        return true;
                    }
                }
            }
            catch (AbandonedMutexException ae)
            {
                // trueの場合は次のスレッドで解放する値取れなかったので問題無し。
                return true;
            }
            // 失敗
            return false;
        }

        /// <summary>
        /// 相互排他を解除
        /// </summary>
        public void End()
        {
            // Throws if the current thread does not own the mutex, for example without a
            // successful Begin or when called from another thread.
            _mutex.ReleaseMutex();
        }

        /// <summary>
        /// 中断された相互排他を再開する。<br/>
        /// 主に無限ループ中に中断された場合に使用する。
        /// </summary>        
        /// <exception cref="SeldeNoException">例外コード</exception>
        public void ReBegin()
        {
            // Uses the subclass's mutex name; if every retry fails, this throws 73040.
            if (!this.ReBeginTry(this.GetMutexName()))
            {
                throw new SeldeNoException(73040);
            }
        }

        /// <summary>
        /// Mutex名を取得する
        /// </summary>
        /// <returns></returns>
        protected virtual string GetMutexName()
        {
            // Subclasses override this with the same name they pass to the constructor.
            return string.Empty;
        }
    }
}
