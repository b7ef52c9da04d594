namespace Obtato.NorviTor.Services
{
    /// <summary>
    /// サービスの実行結果を扱います。
    /// </summary>
    public class ServiceResponse
    {
        /// <summary>
        /// サービスの応答を取得または設定します。
        /// </summary>
        public object Response { get; set; }

        /// <summary>
        /// 応答で受け取ったワンタイムトークンを取得または設定します。
        /// </summary>
        public string OnetimeToken { get; set; }
    }
}
