/*
 * Holds one static availability flag shared across the AppDomain. It starts false because that is
 * the bool default, becomes true only through BeAvailable, and becomes false through
 * BeUnavailable, which KyuyoChannelController.Terminate calls after closing a real channel.
 */
namespace Obtato.Kyuyo.Nencho.BizService.Communication
{
    /// <summary>
    /// サービスの状態を保持するクラスです。
    /// </summary>
    public class ServiceState
    {
        #region プロパティ・インデクサならびに定数/フィールド

        /// <summary>
        /// サービスの状態を取得します。
        /// </summary>
        public static bool IsServiceAvailable
        {
            get
            {
                // Reads false until some code calls BeAvailable.
                return _isServiceAvailable;
            }
        }

        /// <summary>
        /// サービスが利用在能であるとマークします。
        /// </summary>
        public static void BeAvailable()
        {
            _isServiceAvailable = true;
        }

        /// <summary>
        /// サービスが利用不能であるとマークします。
        /// </summary>
        public static void BeUnavailable()
        {
            _isServiceAvailable = false;
        }

        #region フィールド
        /// <summary>
        /// サービスが利用在能であるかを表す状態値
        /// </summary>
        private static bool _isServiceAvailable;
        #endregion  // フィールド

        #endregion  // プロパティ・インデクサならびに定数/フィールド

    }
}
