namespace Obtato.Kaikei.Plugin.Proxy
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// 排他制御プラグイン
    /// </summary>
    [Guid("6C6C648F-A095-4A28-9DC7-0D4286CF92A4")]
    public interface IShotokuMutexManagerAccessorPlugin
    {
        /// <summary>
        /// 労務プロダクトの排他制御マネージャを起動する
        /// </summary>
        bool LockShotokuModule(out bool alreadyLock);

        /// <summary>
        /// 労務プロダクトの排他制御マネージャを終了する
        /// </summary>
        void UnlockShotokuModule();
    }
}
