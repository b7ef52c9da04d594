namespace Obtato.Kyuyo.NenchoConsts
{
    /// <summary>
    /// 年末調整の対応年をまとめた定数クラス
    /// </summary>
    static class NenchoConsts
    {
        /// <summary>
        /// 令和元年用の判定かどうか
        /// </summary>
        public const bool IsR1 = false;

        /// <summary>
        /// 年調の対応年
        /// </summary>
        /// <remarks>令和５年分を対応</remarks>
        public const int NenchoYear = 2023;

        /// <summary>
        /// 年調特別ページ判定年
        /// </summary>
        public const int NenchoYearSpLandingPage = 2023;

        /// <summary>
        /// 最新給与更新番号
        /// </summary>
        public const int CurrentPayrollNo = 27;
    }
}
