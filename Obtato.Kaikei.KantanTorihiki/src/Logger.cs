/*
 * Gives this assembly one access point to the shared log4net logger; each read of Instance fetches
 * it again through GetLogger.
 */
using log4net;

namespace Obtato.Kaikei.KantanTorihiki
{
    /// <summary>
    /// ロガー
    /// </summary>
    public static class Logger
    {
        /// <summary>
        /// インスタンスを取得します。
        /// </summary>
        public static ILog Instance
        {
            get
            {
                return Obtato.Kaikei.Logger.Logger.GetLogger();
            }
        }
    }
}
