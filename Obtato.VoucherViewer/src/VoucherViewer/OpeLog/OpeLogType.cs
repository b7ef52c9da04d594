namespace Obtato.VoucherViewer.OpeLog
{
    /// <summary>
    /// 運用ログ区分定数
    /// </summary>
    public static class OpeLogType
    {
        /// <summary>操作</summary>
        public const string Operation = "Operation";

        /// <summary>表示</summary>
        public const string Display = "Display";

        /// <summary>印刷</summary>
        public const string Print = "Print";
    }
}
