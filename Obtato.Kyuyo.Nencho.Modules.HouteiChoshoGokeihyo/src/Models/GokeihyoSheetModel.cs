namespace Obtato.Kyuyo.Nencho.Modules.HouteiChoshoGokeihyo.Models
{
    /// <summary>
    /// 合計表印刷対象
    /// </summary>
    public enum 合計表印刷対象
    {
        /// <summary>
        /// 提出用と控え用
        /// </summary>
        提出用と控用,

        /// <summary>
        /// 提出用のみ
        /// </summary>
        提出用のみ,

        /// <summary>
        /// 控え用のみ
        /// </summary>
        控用のみ,
    }

    /// <summary>
    /// The sheets of the totals printed for a print target: the submission copy (提出用) and the
    /// file copy (控用), in print order.
    /// </summary>
    public static class GokeihyoSheetModel
    {
        public const string 提出用 = "提出用";
        public const string 控用 = "控用";

        public static string[] Sheets(合計表印刷対象 target)
        {
            switch (target)
            {
                case 合計表印刷対象.提出用のみ:
                    return new[] { 提出用 };
                case 合計表印刷対象.控用のみ:
                    return new[] { 控用 };
                default:
                    return new[] { 提出用, 控用 };
            }
        }
    }
}
