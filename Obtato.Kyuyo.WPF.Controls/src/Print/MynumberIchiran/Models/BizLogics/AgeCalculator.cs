/*
 * Computes a whole-year age at a reference day that getBaseDate derives from NenchoYear. CalcAge
 * reads that day on every call, so NenchoYear must be set first.
 */
using System;

namespace Obtato.Kyuyo.WPF.Controls.Print.MynumberIchiran.Models.BizLogics
{
    /// <summary>
    /// 年齢計算
    /// </summary>
    public class AgeCalculator
    {
        #region プロパティ
        /// <summary>
        /// 年調年
        /// </summary>
        public long NenchoYear
        {
            get;
            set;
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public AgeCalculator()
        {
        }

        #endregion

        #region 関数
        /// <summary>
        /// 基準日を取得する
        /// </summary>
        /// <returns>基準日</returns>
        protected virtual DateTime getBaseDate()
        {
            // The reference day is 1 January of the following year: NenchoYear 2023 gives
            // 2024-01-01, so a person born on 1980-01-01 counts as 44.
            return new DateTime((int)this.NenchoYear, 12, 31).AddDays(1);
        }

        /// <summary>
        /// 年齢を算出する。
        /// </summary>
        /// <param name="birthday">生年月日</param>
        /// <returns>年齢（誕生日が基準日以降の場合は負の値）</returns>
        public virtual int CalcAge(DateTime birthday)
        {
            DateTime baseDate = this.getBaseDate();
            // Dates are compared as yyyyMMdd numbers, and the long division truncates toward zero.
            // The trailing -1 turns a same-or-later birthday negative: 19800102 gives 439999/10000
            // = 43, and 20240102 gives -1/10000 = 0, then -1.
            return Convert.ToInt32(Math.Floor((double)((Convert.ToInt64(baseDate.ToString("yyyyMMdd")) - Convert.ToInt64(birthday.ToString("yyyyMMdd"))) / 10000))) + (Convert.ToInt64(baseDate.ToString("yyyyMMdd")) > Convert.ToInt64(birthday.ToString("yyyyMMdd")) ? 0 : -1);
        }
        #endregion
    }
}
