/*
 * Extension helpers for detail rows of separately taxed transfer income. HasValue tells whether a
 * row holds any entered data. Two converters map a detail kind to the short-term or long-term
 * category enum used on the form page.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.SlidingBoard
{
    public static class 分離課税の譲渡所得金額の計算_明細Extension
    {
        /// <summary>
        /// Returns false only when the location text is null or empty and all seven amounts are
        /// null. Any single amount that is set, even to zero, makes it return true.
        /// </summary>
        public static bool HasValue(this 分離課税の譲渡所得金額の計算_明細 row)
        {
            if (string.IsNullOrEmpty(row.所得の生ずるところ) &&
                !row.収入金額.HasValue &&
                !row.必要経費.HasValue &&
                !row.差引金額_区分通算後.HasValue &&
                !row.差引金額_区分通算前.HasValue &&
                !row.特別控除額.HasValue &&
                !row.所得金額_グループ内通算前.HasValue &&
                !row.所得金額_グループ内通算後.HasValue)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Kinds that aren't short-term, including every long-term kind, fall through to 指定なし. The
        /// long-term converter below does the same for short-term kinds.
        /// </summary>
        public static 申告書BShinkoku4Page1B_譲渡_短期_分離_区分 To申告書BShinkoku4Page1B_譲渡_短期_分離_区分(this 分離課税の譲渡所得金額の計算_明細種別 src) => src switch
        {
            分離課税の譲渡所得金額の計算_明細種別.短期_一般分 => 申告書BShinkoku4Page1B_譲渡_短期_分離_区分.一般,
            分離課税の譲渡所得金額の計算_明細種別.短期_軽減分 => 申告書BShinkoku4Page1B_譲渡_短期_分離_区分.軽減,
            _ => 申告書BShinkoku4Page1B_譲渡_短期_分離_区分.指定なし
        };
        public static 申告書BShinkoku4Page1B_譲渡_長期_分離_区分 To申告書BShinkoku4Page1B_譲渡_長期_分離_区分(this 分離課税の譲渡所得金額の計算_明細種別 src) => src switch
        {
            分離課税の譲渡所得金額の計算_明細種別.長期_一般分 => 申告書BShinkoku4Page1B_譲渡_長期_分離_区分.一般,
            分離課税の譲渡所得金額の計算_明細種別.長期_特定分 => 申告書BShinkoku4Page1B_譲渡_長期_分離_区分.特定,
            分離課税の譲渡所得金額の計算_明細種別.長期_軽課分 => 申告書BShinkoku4Page1B_譲渡_長期_分離_区分.軽課,
            _ => 申告書BShinkoku4Page1B_譲渡_長期_分離_区分.指定なし
        };
    }
}
