/*
 * Computes the working-student and disability deduction entries of an individual income tax return
 * and copies the results onto the return's first and second pages. SumUp runs the private steps in
 * a fixed order. It first sets availability flags in the sliding-board section, then derives fixed
 * or table-based amounts for the filer, the spouse and each dependent. It then sums those amounts
 * and transfers totals and flags to Page1 and Page2Main. Later steps read fields written by
 * earlier ones, and all state lives in the passed data object.
 */
using System.Linq;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 勤労学生・障害者控除モデルクラス。
    /// </summary>
    public class 勤労学生控除_障害者控除Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 勤労学生控除_制御、を編集します。
        /// </summary>
        /// <param name="data">データ。</param>
        private void 勤労学生控除_制御(申告書B_V2_0 data)
        {
            bool result = false;

            // 合計所得金額が 75万円 以下の場合は True
            Amount? dispGokeiShotokuKin = 申告書B_第一表_Model.Get合計所得金額(data.Page1, false);
            // The bound is inclusive: a total income of 750,000 enables the working-student
            // deduction, while 751,000 leaves the flag false.
            if (dispGokeiShotokuKin <= 750000)
            {
                result = true;
            }

            data.申告書B_スライディングボード.本人該当事項等_V2_0.本人該当事項.勤労学生控除_制御 = result;
        }

        /// <summary>
        /// 勤労学生控除_年調以外かつ専修学校等_制御、を編集します。
        /// </summary>
        /// <param name="data">データ。</param>
        private void 年調以外かつ専修学校等_制御(申告書B_V2_0 data)
        {
            bool result = false;
            // Reads the flag written by 勤労学生控除_制御, so this step must run after it.
            本人該当事項_V9 item = data.申告書B_スライディングボード.本人該当事項等_V2_0.本人該当事項.AsV90();

            // 以下の場合入力可能とする。
            if (item.勤労学生控除_制御 == true && item.勤労学生控除 == true)
            {
                result = true;
            }

            item.勤労学生控除_年調以外かつ専修学校等_制御 = result;
        }

        private void 住宅特個_制御(申告書B_V2_0 data)
        {
            bool result = false;
            var page1 = data.Page1.AsV110();
            var item = data.申告書B_スライディングボード.本人該当事項等_V2_0.配偶者.AsV130();

            // 以下の場合編集可能とします。
            // 該当あり　かつ　 ([本人] または [配偶者] のどちらかが４０歳未満の場合）
            if (item.控除対象)
            {
                // Either person's age being under 40 is enough, and a missing birth date only
                // skips that person's check. For example, a filer aged 45 with a spouse aged 38
                // gives true.
                if ((page1.生年月日 != null && 計算ツール_Model.年齢計算(page1.生年月日) < 40) ||
                    (item.生年月日 != null && 計算ツール_Model.年齢計算(item.生年月日) < 40))
                {
                    result = true;
                }
            }

            item.住宅特個_制御 = result;
        }

        private void 勤労学生控除_金額(申告書B_V2_0 data)
        {
            var hontei = data.申告書B_スライディングボード.本人該当事項等_V2_0;
            decimal? result = null;

            // Both the eligibility flag and the user's selection are required; otherwise the
            // amount is reset to null rather than zero.
            if (hontei.本人該当事項.勤労学生控除_制御 == true && hontei.本人該当事項.勤労学生控除 == true)
            {
                // 金額は 27万円 ( 固定 ) とします。
                result = 270000;
            }

            hontei.本人該当事項.勤労学生控除額 = result;
        }

        private void 障害者控除_本人_金額(申告書B_V2_0 data)
        {
            var hontei = data.申告書B_スライディングボード.本人該当事項等_V2_0;
            // Any category other than the two below, such as なし, leaves the amount null.
            decimal? result = null;

            // 障害者の場合
            if (hontei.本人該当事項.障害者区分 == 障害者区分.その他障害者)
            {
                // 金額は 27万円 ( 固定 ) とします。
                result = 270000;
            }
            // 特別障害者の場合
            else if (hontei.本人該当事項.障害者区分 == 障害者区分.特別障害者)
            {
                // 金額は 40万円 ( 固定 ) とします。
                result = 400000;
            }

            data.申告書B_スライディングボード.本人該当事項等_V2_0.本人該当事項.障害者控除額 = result;
        }

        /// <summary>
        /// 障害者控除_配偶者_金額を編集します。
        /// </summary>
        /// <param name="data">データ。</param>
        private void 障害者控除_配偶者_金額(申告書B_V2_0 data)
        {
            // result is the spouse's edit-enabled flag and result2 the spouse's amount; both are
            // written even when the conditions fail.
            bool result = false;
            decimal? result2 = null;
            var item = data.申告書B_スライディングボード.本人該当事項等_V2_0.配偶者.AsV130();
            Amount? gokei = item.合計所得金額;

            // 以下の場合編集可能とします。
            // 該当あり　かつ　合計所得金額が 48万円 以下の場合
            if (item.控除対象 && gokei <= 480000)
            {
                result = true;

                // 氏名、生年月日に入力がある場合（名前空間が違うため下記のような書き方）
                if (申告書B_扶養_Model.IsValidPerson(item.氏名.Value, item.生年月日))
                {
                    // 更に < 配偶者の親族調整 > が 0 : 追加控除ではない の場合
                    if (item.調整 == 配偶者扶養親族調整区分.指定なし &&
                        // かつ　住宅特個　区分が 対象外 の場合
                        申告書B_扶養_Model.Get住宅特個(item) == 住宅特個区分.指定なし)
                    {
                        // 金額を編集します。
                        result2 = new CalcDisabledKojoCommon(!申告書B_扶養_Model.Is別居(item.同居区分), item.障害者区分).KojoAmount;
                    }
                }
            }
            item.障害者控除_制御 = result;
            item.障害者控除額 = result2;

            // 別居区分の制御を編集します。
            item.別居の場合の住所_制御 = 申告書B_扶養_Model.Is別居(item.同居区分);
        }

        private void 障害者控除_扶養親族_金額(申告書B_V2_0 data)
        {
            for (int i = 0; i < data.申告書B_スライディングボード.本人該当事項等_V2_0.扶養親族_V2_0.Count; i++)
            {
                decimal? result = null;
                // Every dependent's amount is recomputed, and one that fails the checks is reset
                // to null, so an earlier value does not remain.
                var item = data.申告書B_スライディングボード.本人該当事項等_V2_0.扶養親族_V2_0[i].AsV130();

                // 氏名、生年月日に入力がある場合（名前空間が違うため下記のような書き方）
                if (申告書B_扶養_Model.IsValidPerson(item.氏名.Value, item.生年月日))
                {
                    // 更に < 配偶者の親族調整 > が 0 : 追加控除ではない の場合
                    if (item.調整 == 配偶者扶養親族調整区分.指定なし &&
                        // かつ　住宅特個　区分が 対象外 の場合
                        申告書B_扶養_Model.Get住宅特個(item) == 住宅特個区分.指定なし)
                    {
                        // 金額を編集します。
                        result = new CalcDisabledKojoCommon(!申告書B_扶養_Model.Is別居(item.同居区分), item.障害者区分).KojoAmount;
                    }
                }

                item.障害者控除 = result;
            }
        }

        private void 障害者控除_扶養親族_合計金額(申告書B_V2_0 data)
        {
            // Starts as null, so with no dependents the subtotal stays null.
            decimal? result = null;

            for (int i = 0; i < data.申告書B_スライディングボード.本人該当事項等_V2_0.扶養親族_V2_0.Count; i++)
            {
                var item = data.申告書B_スライディングボード.本人該当事項等_V2_0.扶養親族_V2_0[i];
                result = Add(result, item.障害者控除);
            }

            data.申告書B_スライディングボード.本人該当事項等_V2_0.扶養親族_障害者控除_計 = result;
        }

        private void 障害者控除_合計金額(申告書B_V2_0 data)
        {
            var hontei = data.申告書B_スライディングボード.本人該当事項等_V2_0;
            decimal? result = (decimal?)null;

            // The filer's amount seeds the total, and the spouse amount and dependent subtotal
            // from earlier steps are added to it.
            result = hontei.本人該当事項.障害者控除額;
            result = Add(result, hontei.配偶者.障害者控除額);
            result = Add(result, hontei.扶養親族_障害者控除_計);

            hontei.障害者控除額_合計 = result;
        }

        private void 勤労学生障害者控除_転記(申告書B_V2_0 data)
        {
            var hontei = data.申告書B_スライディングボード.本人該当事項等_V2_0;
            decimal? result = (decimal?)null;

            // Transfers only while the Page1 edited flag is false; when it is set, the value
            // entered on Page1 is kept.
            if (data.Page1.差引金額.勤労学生障害者控除_19_20_編集 == false)
            {
                result = hontei.本人該当事項.勤労学生控除額;
                result = Add(result, hontei.障害者控除額_合計);
                // A zero total is stored as null, so the Page1 field is left empty instead of
                // showing 0.
                if (result == 0)
                    result = null;
                data.Page1.差引金額.勤労学生障害者控除_19_20 = result;
            }
        }

        private void 勤労学生控除フラグ_転記(申告書B_V2_0 data)
        {
            var item = data.申告書B_スライディングボード.本人該当事項等_V2_0;
            var dest = data.Page2Main;
            bool result = false;
            // When the deduction is unavailable, Page2 gets false even if the user's selection is
            // still true.
            if (item.本人該当事項.勤労学生控除_制御)
            {
                result = item.本人該当事項.勤労学生控除;
            }
            dest.勤労学生控除 = result;
        }

        private void 勤労学生控除_年調以外かつ専修学校等_転記(申告書B_V2_0 data)
        {
            var item = data.申告書B_スライディングボード.本人該当事項等_V2_0.本人該当事項.AsV90();
            var dest = data.Page2Main.AsV90();
            // Stays null unless both the eligibility flag and the sub-flag from 年調以外かつ専修学校等_制御 are
            // true.
            bool? result = null;
            if (item.勤労学生控除_制御)
            {
                if (item.勤労学生控除_年調以外かつ専修学校等_制御 == true)
                {
                    result = item.勤労学生控除_年調以外かつ専修学校等;
                }
            }
            dest.勤労学生控除_年調以外かつ専修学校等 = result;
        }

        private void 本人_障害者_転記(申告書B_V2_0 data)
        {
            var item = data.申告書B_スライディングボード.本人該当事項等_V2_0;
            var dest = data.Page2Main;
            bool? result1 = null;
            bool? result2 = null;
            // A disabled filer gets true in exactly one of the two Page2 fields with the other
            // left null; with no disability both are null.
            if (item.本人該当事項.障害者区分 == 障害者区分.その他障害者)
            {
                result1 = true;
            }
            else if (item.本人該当事項.障害者区分 == 障害者区分.特別障害者)
            {
                result2 = true;
            }
            dest.AsV90().本人_障害者 = result1;
            dest.AsV90().本人_特別障害者 = result2;
        }

        /// <summary>
        /// 集計処理。
        /// </summary>
        /// <param name="data">データ。</param>
        /// <param name="kessanData">決算書データ。</param>
        /// <returns>演算結果。</returns>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // Flags come before amounts, and amounts before totals and transfers. For example,
            // 勤労学生控除_金額 reads the flag set by 勤労学生控除_制御, and 障害者控除_合計金額 reads the subtotal from
            // 障害者控除_扶養親族_合計金額.
            勤労学生控除_制御(data);
            年調以外かつ専修学校等_制御(data);
            住宅特個_制御(data);
            勤労学生控除_金額(data);
            障害者控除_本人_金額(data);
            障害者控除_配偶者_金額(data);
            障害者控除_扶養親族_金額(data);
            障害者控除_扶養親族_合計金額(data);
            障害者控除_合計金額(data);
            勤労学生障害者控除_転記(data);
            勤労学生控除フラグ_転記(data);
            勤労学生控除_年調以外かつ専修学校等_転記(data);
            本人_障害者_転記(data);

            return SumupResult.NoError;
        }

        /// <summary>
        /// Looks up the disability deduction for a spouse or dependent in a table keyed by living
        /// arrangement and disability category.
        /// </summary>
        private class CalcDisabledKojoCommon
        {
            public decimal? KojoAmount { get; private set; }

            public CalcDisabledKojoCommon(bool isDokyo, 障害者区分 disbledKbn)
            {
                // Only the special-disability row differs by arrangement: 750,000 when living
                // together and 400,000 when apart. Other disability is 270,000 either way, and なし
                // gives null.
                var list細分化 = new[]
                    {
                        new { isDokyo = true, disbledKbn = 障害者区分.なし, kojo = (decimal?)null },
                        new { isDokyo = true, disbledKbn = 障害者区分.その他障害者, kojo = (decimal?)270000 },
                        new { isDokyo = true, disbledKbn = 障害者区分.特別障害者, kojo = (decimal?)750000 },
                        new { isDokyo = false, disbledKbn = 障害者区分.なし, kojo = (decimal?)null },
                        new { isDokyo = false, disbledKbn = 障害者区分.その他障害者, kojo = (decimal?)270000 },
                        new { isDokyo = false, disbledKbn = 障害者区分.特別障害者, kojo = (decimal?)400000 },
            }
                    ;
                // Exactly one row matches each of the six listed combinations; a category outside
                // those three has no row, and First then throws InvalidOperationException.
                KojoAmount = list細分化
                    .Where(p => p.isDokyo == isDokyo && p.disbledKbn == disbledKbn)
                    .Select(p => p.kojo)
                    .First();
            }
        }
    }

}
