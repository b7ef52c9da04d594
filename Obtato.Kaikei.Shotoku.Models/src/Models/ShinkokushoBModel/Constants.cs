namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 計算に使う定数
    /// </summary>
    internal static class Constants
    {
        /// <summary>課税される所得金額の端数処理の単位(1,000円未満切捨て)</summary>
        public const decimal 最小単位1000円 = 1000m;
    }

    /// <summary>
    /// 帳票の定数
    /// </summary>
    internal static class ShotokuConstants
    {
        /// <summary>1 (先頭の面・枚数の加算)</summary>
        public const int ONE = 1;
    }

    /// <summary>
    /// 医療費の明細の区分(医療費の区分): 0 は通常の医療費控除、それ以外はセルフメディケーション税制。
    /// </summary>
    internal static class 医療控除区分
    {
        public const int 診療 = 0;

        public const int 繰上 = 1;
    }
}
