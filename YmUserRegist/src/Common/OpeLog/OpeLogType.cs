namespace Obtato.UserRegistration.Common.OpeLog
{
    /// <summary>
    /// ログの種類を提供します。
    /// </summary>
    public static class OpeLogType
    {
        /// <summary>
        /// 操作ログ
        /// </summary>
        public const string Operation = "Operation";

        /// <summary>
        /// 画面表示ログ
        /// </summary>
        public const string Display = "Display";

        /// <summary>
        /// 印刷ログ
        /// </summary>
        public const string Print = "Print";
    }
}
