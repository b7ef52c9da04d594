namespace Obtato.UserRegistration.Suggestion.OpeLog
{
    /// <summary>
    /// 操作ログのタイプを表すクラス
    /// ※ 当ファイルは、編集禁止
    /// </summary>
    public static class OpeLogType
    {
        /// <summary>
        /// 操作
        /// </summary>
        public const string Operation = "Operation";

        /// <summary>
        /// 表示
        /// </summary>
        public const string Display = "Display";

        /// <summary>
        /// 印刷
        /// </summary>
        public const string Print = "Print";
    }
}
