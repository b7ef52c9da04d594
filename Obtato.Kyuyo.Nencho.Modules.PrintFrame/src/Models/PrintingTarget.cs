namespace Obtato.Kyuyo.Nencho.Modules.PrintFrame.Models
{
    /// <summary>
    /// 印刷対象グループ
    /// </summary>
    public enum PrintingTarget
    {
        /// <summary>
        /// 全員
        /// </summary>
        All = 0,
        /// <summary>
        /// 指定範囲の社員
        /// </summary>
        Limited,
    }
}
