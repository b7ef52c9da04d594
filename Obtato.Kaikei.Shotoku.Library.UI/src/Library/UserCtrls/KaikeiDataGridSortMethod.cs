namespace Obtato.Kaikei.Shotoku.Library.UserCtrls
{
    /// <summary>
    /// ソート指定ストラテジ
    /// </summary>
    public enum KaikeiDataGridSortMethod
    {
        /// <summary>
        /// 表示順
        /// </summary>
        Original = 0,
        /// <summary>
        /// 会計指定
        /// </summary>
        KaikeiCustom = 1,
    }
}
