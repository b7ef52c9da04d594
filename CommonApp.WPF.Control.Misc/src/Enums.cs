namespace Obtato.CommonApp.WPF.Control.Misc
{
    /// <summary>
    /// 入力できる文字の種類
    /// </summary>
    public enum CodeCheck
    {
        /// <summary>制限なし</summary>
        None,
        /// <summary>数字のみ（全角数字は半角にする）</summary>
        CheckSuji,
    }

    /// <summary>
    /// CheckLength の数え方
    /// </summary>
    public enum LengthCheck
    {
        /// <summary>長さを制限しない</summary>
        None,
        /// <summary>全ての文字を1文字と数える</summary>
        All,
        /// <summary>Shift_JIS のバイト数で数える（全角2、半角1）。Shift_JIS にない文字は入力できない</summary>
        OK,
        /// <summary>半角文字のみ入力でき、1文字ずつ数える</summary>
        HalfAndCode,
    }

    /// <summary>
    /// 負の値の表示方法
    /// </summary>
    public enum MinusSignType
    {
        /// <summary>符号を付けない</summary>
        None,
        /// <summary>-1,000</summary>
        Minus,
        /// <summary>−1,000（数学のマイナス記号）</summary>
        MathSign,
        /// <summary>△1,000</summary>
        Triangle,
        /// <summary>(1,000)</summary>
        Bracket,
    }

    /// <summary>
    /// 日付の表示形式
    /// </summary>
    public enum DEF
    {
        /// <summary>2023/04/01</summary>
        西暦 = 6,
        /// <summary>令和05年04月01日</summary>
        和暦 = 14,
        /// <summary>R05.04.01</summary>
        和暦日付8桁表示Symbol = 15,
    }
}
