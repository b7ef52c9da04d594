namespace Obtato.Kaikei.Plugin
{
    using System.Threading;

    /// <summary>
    /// 所得税モジュールを使うプロセスを1つに限る排他制御です。
    /// 名前付きミューテックスのハンドルを開いている間、このプロセス(ドメイン)がモジュールを使用中とみなします。
    /// ハンドルの開閉で判定するため、ロックと解除は別のスレッドから行えます。
    /// </summary>
    internal static class ShotokuMutexManager
    {
        private const string MutexName = "Obtato.Kaikei.Plugin.ShotokuModule";
        private static readonly object _sync = new object();
        private static Mutex _mutex;    // このプロセスが開いているミューテックス

        /// <summary>
        /// モジュールをロックします。他のプロセスが使用中の場合は false を返します。
        /// </summary>
        /// <param name="alreadyLock">既にこのプロセスがロックしていた場合は true</param>
        public static bool LockShotokuModule(out bool alreadyLock)
        {
            lock (_sync)
            {
                alreadyLock = _mutex != null;
                if (alreadyLock)
                {
                    return true;
                }

                bool createdNew;
                var mutex = new Mutex(false, MutexName, out createdNew);
                if (!createdNew)
                {
                    mutex.Close();
                    return false;
                }
                _mutex = mutex;
                return true;
            }
        }

        public static void UnlockShotokuModule()
        {
            CloseMutex();
        }

        /// <summary>
        /// このプロセスが開いているミューテックスを閉じ、モジュールを解放します。
        /// </summary>
        public static void CloseMutex()
        {
            lock (_sync)
            {
                if (_mutex != null)
                {
                    _mutex.Close();
                    _mutex = null;
                }
            }
        }

        /// <summary>
        /// このプロセスがモジュールを使用中かどうか。
        /// </summary>
        public static bool IsMyProcessRunning()
        {
            lock (_sync)
            {
                return _mutex != null;
            }
        }

        /// <summary>
        /// 他のプロセスがモジュールを使用中かどうか。
        /// </summary>
        public static bool IsOtherProcessRunning()
        {
            lock (_sync)
            {
                if (_mutex != null)
                {
                    return false;
                }

                Mutex other;
                if (!Mutex.TryOpenExisting(MutexName, out other))
                {
                    return false;
                }
                other.Close();
                return true;
            }
        }

        /// <summary>
        /// このプロセスが使用中か、どのプロセスも使用していない場合に true を返します。
        /// </summary>
        public static bool IsMyProcessOrNotExecuted()
        {
            return !IsOtherProcessRunning();
        }
    }
}
