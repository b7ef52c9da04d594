using System;
using System.Threading;

namespace Obtato.IxroTo
{
    /// <summary>
    /// プロセス間で共有する名前付きミューテックスです。待たずに取得を試みます。
    /// </summary>
    public class NamedGlobalMutex : IDisposable
    {
        private Mutex mutex;

        public NamedGlobalMutex(string name)
        {
            this.mutex = new Mutex(false, @"Global\" + name);
        }

        /// <summary>このインスタンスがロックを持っているかどうかを取得します。</summary>
        public bool IsLocked { get; private set; }

        /// <summary>
        /// ロックを取得します。他が持っていれば待たずに false を返します。放棄されたロックは取得できたものとします。
        /// </summary>
        public bool Lock()
        {
            if (this.IsLocked)
            {
                return true;
            }
            try
            {
                this.IsLocked = this.mutex.WaitOne(0);
            }
            catch (AbandonedMutexException)
            {
                this.IsLocked = true;
            }
            return this.IsLocked;
        }

        /// <summary>ロックを解放します。</summary>
        public void Unlock()
        {
            if (this.IsLocked)
            {
                this.mutex.ReleaseMutex();
                this.IsLocked = false;
            }
        }

        public void Dispose()
        {
            if (this.mutex != null)
            {
                Unlock();
                this.mutex.Close();
                this.mutex = null;
            }
        }
    }
}
