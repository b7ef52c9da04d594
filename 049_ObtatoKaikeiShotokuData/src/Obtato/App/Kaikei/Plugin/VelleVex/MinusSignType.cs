namespace Obtato.App.Kaikei.Plugin.VelleVex
{
    /// <summary>
    /// 負の値の表示方法（表示設定に保存される値）。The members and values are those of the
    /// screen controls' Obtato.CommonApp.WPF.Control.Misc.MinusSignType.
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
    }
}
