namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.JishinhokenryoKojoSlidingBoard
{
    using Obtato.Kaikei.Shotoku.Data;

    /// <summary>
    /// <see cref="地震保険料控除証明書"/>のエクステンション メソッド クラスです。
    /// </summary>
    static class 地震保険料控除証明書記載事項Extension
    {
        /// <summary>
        /// プロパティが空であるかどうかを取得します。
        /// </summary>
        /// <param name="target"><see cref="地震保険料控除証明書"/>クラスのオブジェクト</param>
        /// <returns>プロパティが空のとき: <c>true</c>、それ以外: <c>false</c>。</returns>
        public static bool IsEmpty(this 地震保険料控除証明書_V12 target)
        {
            // Blank only when all three fields are unset. A name of only spaces counts as filled,
            // a zero amount counts as entered, and a null target throws because its members are
            // read directly.
            return
                string.IsNullOrEmpty(target.保険会社の名称) &&
                target.地震保険料.HasValue == false &&
                target.旧長期損害保険料.HasValue == false;
        }
    }
}
