/*
 * Static helpers that read 申告書B page one. Two of them return a total amount, and when
 * isZeroIfMinus is set a negative amount is turned to zero. The third decides whether a
 * tax-calculation starting value applies, based on whether any income or 所得 field has an entry.
 * Each helper returns null when nothing relevant is entered, so callers can tell "no entry" apart
 * from zero.
 */
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    using global::Obtato.Kaikei.Shotoku.Data;

    ///<summary>
    /// <para>概　　要：申告書B第一表の金額取得を行うクラス</para>
    ///</summary>
    public class 申告書B_第一表_Model : ShinkokushoBModelBase
    {
        #region パブリック メソッド
        /// <summary>
        /// 合計所得金額を取得する
        /// </summary>
        /// <param name="p1">申告書Ｂ第一表</param>
        /// <param name="isZeroIfMinus">マイナスの場合に０とするか</param>
        /// <returns>合計所得金額</returns>
        public static decimal? Get合計所得金額(申告書BPage1 p1, bool isZeroIfMinus)
        {
            // A null 合計所得金額 gives null whatever isZeroIfMinus is, so the caller sees a missing
            // entry and not 0.
            var result = p1.合計所得金額;
            if (!result.HasValue)
            {
                return default(decimal?);
            }
            // The value is converted to Amount so that SetZeroIfMinus can be used, and it is
            // applied only when the caller asks for it.
            var amount = (Amount)p1.合計所得金額;
            if (isZeroIfMinus)
            {
                amount.SetZeroIfMinus();
            }
            return (decimal?)amount;
        }

        /// <summary>
        /// 総所得金額を取得する
        /// </summary>
        /// <param name="p1">申告書Ｂ第一表</param>
        /// <param name="isZeroIfMinus">マイナスの場合に０とするか</param>
        /// <returns>総所得金額</returns>
        public static decimal? Get総所得金額(申告書BPage1 p1, bool isZeroIfMinus)
        {
            // This follows the same null check and clamping as the 合計所得金額 helper, but for 総所得金額.
            var result = p1.総所得金額;
            if (!result.HasValue)
            {
                return default(decimal?);
            }
            var amount = (Amount)p1.総所得金額;
            if (isZeroIfMinus)
            {
                amount.SetZeroIfMinus();
            }
            return (decimal?)amount;
        }

        /// <summary>
        /// 税額計算の初期値を設定する
        /// </summary>
        /// <param name="p1">申告書Ｂ第一表</param>
        /// <param name="初期値">初期値</param>
        /// <returns>設定後の値</returns>
        public static decimal? 税額計算の初期値を設定(申告書BPage1 p1, decimal 初期値)
        {
            // The V90 雑_業務 income is checked first. If AsV90 gives null, this check is skipped and
            // the later checks still run.
            var v90収入金額等 = p1.収入金額等.AsV90();
            if (v90収入金額等 != null && v90収入金額等.雑_業務.HasValue)
            {
                return 初期値;
            }

            // Any one of the V90 雑 所得 breakdown fields having a value is enough to return 初期値.
            var v90所得金額等 = p1.所得金額.AsV90();
            if (v90所得金額等 != null &&
                (v90所得金額等.雑_公的年金等.HasValue || v90所得金額等.雑_業務.HasValue || v90所得金額等.雑_その他.HasValue))
            {
                return 初期値;
            }

            // Only HasValue is tested, so a field that holds 0 still counts as entered and returns
            // 初期値.
            if (p1.収入金額等.事業_営業等_ア.HasValue ||
                p1.収入金額等.事業_農業_イ.HasValue ||
                p1.収入金額等.不動産_ウ.HasValue ||
                p1.収入金額等.利子_エ.HasValue ||
                p1.収入金額等.配当_オ.HasValue ||
                p1.収入金額等.給与_カ.HasValue ||
                p1.収入金額等.雑_公的年金等_キ.HasValue ||
                p1.収入金額等.雑_その他_ク.HasValue ||
                p1.収入金額等.総合譲渡_短期_ケ.HasValue ||
                p1.収入金額等.総合譲渡_長期_コ.HasValue ||
                p1.収入金額等.一時_サ.HasValue ||
                p1.所得金額.事業_営業等_01.HasValue ||
                p1.所得金額.事業_農業_02.HasValue ||
                p1.所得金額.不動産_03.HasValue ||
                p1.所得金額.利子_04.HasValue ||
                p1.所得金額.配当_05.HasValue ||
                p1.所得金額.給与_06.HasValue ||
                p1.所得金額.雑_07.HasValue ||
                p1.所得金額.総合譲渡_一時_08.HasValue ||
                p1.所得金額.合計_09.HasValue)
            {
                return 初期値;
            }

            // null is reached only when every checked field is empty, so 初期値 applies only to forms
            // that have at least one amount.
            return default(decimal?);
        }
        #endregion
    }
}
