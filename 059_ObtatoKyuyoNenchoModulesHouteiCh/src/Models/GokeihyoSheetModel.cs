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
}
