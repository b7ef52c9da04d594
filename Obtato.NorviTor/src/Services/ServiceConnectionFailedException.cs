using System;

namespace Obtato.NorviTor.Services
{
    /// <summary>
    /// サービス接続失敗例外。
    /// </summary>
    [Serializable]
    public class ServiceConnectionFailedException : Exception
    {
        /// <summary>
        /// デフォルトの例外メッセージを取得します。
        /// </summary>
        private const string DefaultMessage = "サービス接続に失敗しました。";

        /// <summary>
        /// 新しい <see cref="ServiceConnectionFailedException"/> クラスのインスタンスを初期化します。
        /// </summary>
        /// <param name="innerException">内部例外。</param>
        public ServiceConnectionFailedException(Exception innerException)
            : base(DefaultMessage, innerException)
        {
        }
    }
}
