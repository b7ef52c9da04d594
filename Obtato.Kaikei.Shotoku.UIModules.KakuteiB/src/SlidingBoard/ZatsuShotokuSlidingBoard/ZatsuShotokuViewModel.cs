/*
 * Holds references to the return-data blocks the miscellaneous-income board edits, plus a
 * read-only category value derived from the その他 block.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.UIModules.KakuteiB.View.SlidingBoard.ZatsuShotokuSlidingBoard
{
    /// <summary>
    /// 雑所得のバインドデータのモデル
    /// </summary>
    public class ZatsuShotokuViewModel
    {
        public 申告書BPage1 申告書BPage1 { get; set; }
        /// <summary>
        /// 公的年金（雑）データ
        /// </summary>
        public 申告書B_ダイアログ雑所得雑所得の金額の計算 公的年金 { get; set; }
        /// <summary>
        /// 業務データ
        /// </summary>
        public 雑所得業務の金額_V11 業務 { get; set; }
        /// <summary>
        /// その他データ
        /// </summary>
        public 雑所得その他の金額_V10 その他 { get; set; }

        /// <summary>
        /// Adds 1 for private-pension income and 2 for crypto-asset income, so both flags give 3.
        /// Returns null when その他 has neither an income amount nor an expense, or when neither flag
        /// is set. その他 must be non-null.
        /// </summary>
        public decimal? 雑所得その他の区分値
        {
            get
            {
                var zatsu = 0M;
                if (this.その他.収入金額 == null && this.その他.必要経費 == null)
                {
                    return null;
                }

                if (this.その他.個人年金に係る収入がある)
                {
                    zatsu += 1M;
                }

                if (this.その他.暗号資産取引に係る収入がある)
                {
                    zatsu += 2M;
                }

                if (zatsu == 0)
                {
                    return null;
                }

                return zatsu;
            }
        }
    }
}
