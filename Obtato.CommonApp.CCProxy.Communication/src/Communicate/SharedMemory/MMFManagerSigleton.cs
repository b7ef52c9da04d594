/*
 * Holds the two process-wide shared memory managers, one for the current layout and one for the
 * old layout, each created on first access with its mapping name from Resources. Creating an
 * instance neither sets it up nor opens it, so that must be done through the returned manager
 * before Read or Write. Clear disposes both and drops them, so the next access builds a fresh,
 * unopened manager.
 */
using Obtato.CommonApp.CCProxy.Communication.Properties;

namespace Obtato.CommonApp.CCProxy.Communication.Communicate.SharedMemory
{
    /// <summary>
    /// 共有メモリマネージャの共通クラス
    /// </summary>
    public static class MMFManagerSigleton
    {
        // 接続先共有メモリ(New)
        private static IMMFManager instance = null;
        // 接続先共有メモリ(Old)
        private static IMMFManager instanceOld = null;

        /// <summary>
        /// 接続先共有メモリ（共通）
        /// </summary>
        public static IMMFManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MMFManager(Resources.MMFName);
                }
                return instance;
            }
        }

        /// <summary>
        /// 接続先共有メモリ（Old）
        /// </summary>
        public static IMMFManager InstanceOld
        {
            get
            {
                if (instanceOld == null)
                {
                    instanceOld = new MMFManager(Resources.MMFNameOld);
                }
                return instanceOld;
            }
        }

        /// <summary>
        /// 共有メモリを削除する
        /// </summary>
        public static void Clear()
        {
            if (instance != null) instance.Dispose();
            instance = null;
            if (instanceOld != null) instanceOld.Dispose();
            instanceOld = null;

        }
    }
}
