namespace Obtato.App.Kaikei.Plugin.VelleVex
{
    /// <summary>
    /// 負の値の表示方法（表示設定に保存される値）。The first five members and values are those of
    /// the screen controls' Obtato.CommonApp.WPF.Control.Misc.MinusSignType; the others are the
    /// styles the income-tax models (part 068) hand their bracketed amounts.
    /// </summary>
    public enum MinusSignType
    {
        /// <summary>符号を付けない</summary>
        None,
        /// <summary>-1,000</summary>
        Minus,
        /// <summary>−1,000</summary>
        MathSign,
        /// <summary>△1,000</summary>
        Triangle,
        /// <summary>(1,000)</summary>
        Bracket,
        Circled,
        TopBracket,
        Classic,
    }
}
