/*
 * Runs the sum-up steps for the income sections of the return. Each SumUp reads what was entered
 * in one income dialog, or in the salary page of the sliding board, and works out the net amounts
 * in a fixed series of private steps. It writes the results back into that same object, and for
 * dividends, real estate and salary it also copies totals onto Page1. The steps share no fields
 * and pass values to each other only through the data object, so each step reads what an earlier
 * step stored and the call order inside SumUp must be kept. A section with no input gets null
 * results rather than 0, which clears earlier values. Every SumUp returns NoError and none reads
 * kessanData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kaikei.Shotoku.Data;
using System.Windows;
using System.Data;
using Obtato.Kaikei.Shotoku.Library.Toolkit;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    #region 配当所得の金額Model
    /// <summary>
    /// 配当所得の金額Model
    /// </summary>
    public class 配当所得の金額Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 他の書式情報を、第1表から引用して計算を行います。
        /// </summary>
        public override SumupResult SumUp(Data.申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            var page = data.Page1;
            var dialog = data.申告書B_ダイアログ.配当所得;

            // Stays null when neither amount was entered, so both the dialog and the Page1 income
            // field are cleared rather than set to 0.
            decimal? dialog_dividend_base = null;

            if (dialog.収入金額.HasValue || dialog.負債利子.HasValue)
            {
                // Net dividend income is receipts less the debt interest, raised to zero if
                // negative; e.g. receipts 100,000 and interest 150,000 give -50,000, which is
                // stored as 0.
                Amount neut_divi_base =
                (Amount)dialog.収入金額 - (Amount)dialog.負債利子;
                neut_divi_base.SetZeroIfMinus();
                dialog_dividend_base = (decimal)neut_divi_base;
            }

            dialog.配当所得金額 = dialog_dividend_base;

            // Page1 gets the gross receipts and the clamped net amount; the income field is read
            // back from the dialog, so the dialog must be assigned first.
            page.収入金額等.配当_オ = dialog.収入金額;
            page.所得金額.配当_05 = dialog.配当所得金額;

            return SumupResult.NoError;
        }
    }
    #endregion

    #region 不動産所得の金額Model
    /// <summary>
    /// 不動産所得の金額Model
    /// </summary>
    public class 不動産所得の金額Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// DialogFudousan.差引所得金額を計算します。
        /// 所得金額がマイナスの場合、負債利子額を足します。足した結果がプラスになる場合は零にします。
        /// </summary>
        /// <param name="data"></param>
        private void 差引所得金額(申告書B_V2_0 data)
        {
            var page = data.Page1;
            var dialog = data.申告書B_ダイアログ.不動産所得;

            decimal? 差引所得金額 = null;
            // Becomes true whenever the income is negative, even when no interest was entered, and
            // is stored on the dialog together with the adjusted amount.
            bool 負債利子額_制御 = false;

            // 差引所得金額
            if (dialog.所得金額.HasValue)
            {
                Amount p1 = dialog.所得金額;
                // 差引所得金額に所得金額を計上
                // ・その年の所得金額がマイナスになるときは、その取得するために要した負債の利子の額をマイナスのところから足す
                // ・足した結果がプラスになるときは零にする
                if (p1.IsMinus)
                {
                    // Interest can only shrink a loss, never turn it into a profit: -1,000,000
                    // with interest 300,000 gives -700,000, while with interest 1,200,000 the sum
                    // +200,000 is set to 0.
                    p1 += (Amount)dialog.負債利子額;
                    p1.SetZeroIfPlus();
                    負債利子額_制御 = true;
                }
                差引所得金額 = p1;
            }
            // Both fields are overwritten on every run, so an empty 所得金額 resets them to null and
            // false.
            dialog.差引所得金額 = 差引所得金額;
            dialog.負債利子額_制御 = 負債利子額_制御;

            // 第1表の収入金額等
            page.収入金額等.不動産_ウ = dialog.収入金額;
        }

        /// <summary>
        /// Page1.所得金額
        /// </summary>
        /// <param name="data"></param>
        private void 不動産所得(申告書B_V2_0 data)
        {
            var page = data.Page1;
            var dialog = data.申告書B_ダイアログ.不動産所得;

            bool 不動産所得_マーク = false;

            // 差引所得金額
            if (dialog.差引所得金額.HasValue)
            {
                // The mark depends on the raw 所得金額 and the interest, not on the adjusted result,
                // so it is set even when the interest brought the loss up to 0.
                if (((Amount)dialog.所得金額).IsMinus && ((Amount)dialog.負債利子額).IsPlus)
                {
                    不動産所得_マーク = true;
                }
            }

            page.所得金額.不動産_03 = dialog.差引所得金額;
            page.所得金額.不動産_03_マーク = 不動産所得_マーク;
        }

        /// <summary>
        /// 他の書式情報を第1表から引用して計算を行います。
        /// </summary>
        /// <param name="data"></param>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // Must run first: 不動産所得 reads the 差引所得金額 that this step stores.
            差引所得金額(data);
            不動産所得(data);

            return SumupResult.NoError;
        }
    }
    #endregion

    #region 譲渡所得Model
    /// <summary>
    /// 譲渡所得Model
    /// </summary>
    public class 譲渡所得Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 譲渡所得の計算をしなければならない場合に「true」を返します。
        /// </summary>
        /// <param name="dialog">申告書Bの譲渡所得ファイルデータ</param>
        /// <param name="is短期">計算対象が短期の場合は「true」。長期の場合は「false」を指定して下さい。</param>
        /// <returns>譲渡所得の計算をしなければならない場合に「true」。</returns>
        private bool IsNeedCalc(申告書B_ダイアログ譲渡所得 dialog, bool is短期)
        {
            // A term is calculated once either its receipts or its cost has a value; when neither
            // has one, every derived field of that term is written as null.
            if (is短期)
            {
                if (dialog.短期.収入金額.HasValue || dialog.短期.取得費等.HasValue)
                {
                    return true;
                }
            }
            else
            {
                if (dialog.長期.収入金額.HasValue || dialog.長期.取得費等.HasValue)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 短期_差引金額_通算前 を計算します。
        /// </summary>
        /// <param name="data"></param>
        private void 短期_差引金額_通算前(申告書B_V2_0 data)
        {
            var dialog = data.申告書B_ダイアログ.譲渡所得;

            // 短期_合計_通算前 ＝ 短期_収入金額 － 短期_取得費等
            decimal? 短期_合計_通算前 = null;
            if (IsNeedCalc(dialog, true))
            {
                Amount p1 = (Amount)dialog.短期.収入金額;
                Amount p2 = (Amount)dialog.短期.取得費等;
                // Not clamped here, so a loss stays negative and can be offset against the other
                // term in the next step.
                短期_合計_通算前 = p1 - p2;
            }
            dialog.短期.差引金額_通算前 = 短期_合計_通算前;
        }

        /// <summary>
        /// 長期_差引金額_通算前 を計算します。
        /// </summary>
        /// <param name="data"></param>
        private void 長期_差引金額_通算前(申告書B_V2_0 data)
        {
            var dialog = data.申告書B_ダイアログ.譲渡所得;

            // 長期_合計_通算前 ＝ 長期_収入金額 － 長期_取得費等
            decimal? 長期_合計_通算前 = null;
            if (IsNeedCalc(dialog, false))
            {
                Amount p1 = (Amount)dialog.長期.収入金額;
                Amount p2 = (Amount)dialog.長期.取得費等;
                長期_合計_通算前 = p1 - p2;
            }
            dialog.長期.差引金額_通算前 = 長期_合計_通算前;
        }

        /// <summary>
        /// 短期_差引金額_通算後 を計算します。
        /// </summary>
        /// <param name="data"></param>
        private void 短期_差引金額_通算後(申告書B_V2_0 data)
        {
            var dialog = data.申告書B_ダイアログ.譲渡所得;

            // 短期_合計_通算後 ＝ 短期_合計_通算前 ＋ 長期_合計_通算前
            decimal? 短期_合計_通算後 = null;
            if (IsNeedCalc(dialog, true))
            {
                Amount t = (Amount)dialog.短期.差引金額_通算前;
                Amount c = (Amount)dialog.長期.差引金額_通算前;

                Amount ans;

                // When this term has a loss and the other a gain, the sum is capped at 0; when
                // this term has a gain and the other a loss, the sum is floored at 0; otherwise
                // this term keeps its own amount. E.g. short -300,000 and long 1,000,000 make
                // short 0 and long 700,000.
                if (t < 0m && 0m < c)
                {
                    ans = t + c;
                    ans.SetZeroIfPlus();
                }
                else if (0m < t && c < 0m)
                {
                    ans = t + c;
                    ans.SetZeroIfMinus();
                }
                else
                {
                    ans = t;
                }

                短期_合計_通算後 = ans;
            }
            dialog.短期.差引金額_通算後 = 短期_合計_通算後;
        }

        /// <summary>
        /// 長期_差引金額_通算後 を計算します。
        /// </summary>
        /// <param name="data"></param>
        private void 長期_差引金額_通算後(申告書B_V2_0 data)
        {
            var dialog = data.申告書B_ダイアログ.譲渡所得;

            // 長期_合計_通算後 ＝ 短期_合計_通算前 ＋ 長期_合計_通算前
            decimal? 長期_合計_通算後 = null;
            if (IsNeedCalc(dialog, false))
            {
                Amount t = (Amount)dialog.短期.差引金額_通算前;
                Amount c = (Amount)dialog.長期.差引金額_通算前;

                Amount ans;

                // Same rule with the roles swapped; both steps read only the 通算前 values, so
                // neither depends on the other's result.
                if (c < 0m && 0m < t)
                {
                    ans = t + c;
                    ans.SetZeroIfPlus();
                }
                else if (0m < c && t < 0m)
                {
                    ans = t + c;
                    ans.SetZeroIfMinus();
                }
                else
                {
                    ans = c;
                }

                長期_合計_通算後 = ans;
            }
            dialog.長期.差引金額_通算後 = 長期_合計_通算後;
        }

        /// <summary>
        /// 短期_特別控除額 を計算します。
        /// </summary>
        /// <param name="data"></param>
        private void 短期_特別控除額(申告書B_V2_0 data)
        {
            var dialog = data.申告書B_ダイアログ.譲渡所得;

            // 短期_合計_通算後 を上限 500,000 円で特別控除額とする
            decimal? 短期_特別控除後 = null;
            if (IsNeedCalc(dialog, true))
            {
                Amount 合計 = (Amount)dialog.短期.差引金額_通算後;
                // A negative amount after offsetting gets no deduction. The 500,000 allowance is
                // shared by both terms, and the short term takes its share first.
                合計.SetZeroIfMinus();
                合計.LimitUpper(500000m * 1.0m);
                短期_特別控除後 = 合計;
            }
            dialog.短期.特別控除額 = 短期_特別控除後;
        }

        /// <summary>
        /// 長期_特別控除額 を計算します。
        /// </summary>
        /// <param name="data"></param>
        private void 長期_特別控除額(申告書B_V2_0 data)
        {
            var dialog = data.申告書B_ダイアログ.譲渡所得;

            // 長期_合計_通算後 を上限（500,000 円 － 短期_特別控除額）で特別控除額とする
            decimal? 長期_特別控除後 = null;
            if (IsNeedCalc(dialog, false))
            {
                Amount 合計 = (Amount)dialog.長期.差引金額_通算後;
                Amount 短期控除 = (Amount)dialog.短期.特別控除額;

                // Allowance left after the short-term deduction: with short 300,000 and long
                // 400,000, the short term uses 300,000 and leaves 200,000 for the long term.
                Amount use = (Amount)(500000m * 1.0m) - 短期控除;

                合計.SetZeroIfMinus();
                合計.LimitUpper((decimal)use);
                長期_特別控除後 = 合計;
            }
            dialog.長期.特別控除額 = 長期_特別控除後;
        }

        /// <summary>
        /// 短期_所得金額_通算前 を計算します。
        /// </summary>
        /// <param name="data"></param>
        private void 短期_所得金額_通算前(申告書B_V2_0 data)
        {
            var dialog = data.申告書B_ダイアログ.譲渡所得;

            // 短期_所得金額_通算前 ＝ 短期_合計_通算後 － 短期_特別控除額
            decimal? 短期_所得金額_通算前 = null;
            if (IsNeedCalc(dialog, true))
            {
                Amount 通算後 = (Amount)dialog.短期.差引金額_通算後;
                Amount 短期控除 = (Amount)dialog.短期.特別控除額;
                // The deduction never exceeds a positive 通算後, so the result is 0 or more in that
                // case; a negative 通算後 gets a deduction of 0 and passes through unchanged.
                短期_所得金額_通算前 = 通算後 - 短期控除;
            }
            dialog.短期.所得金額_通算前 = 短期_所得金額_通算前;
        }

        /// <summary>
        /// 長期_所得金額_通算前 を計算します。
        /// </summary>
        /// <param name="data"></param>
        private void 長期_所得金額_通算前(申告書B_V2_0 data)
        {
            var dialog = data.申告書B_ダイアログ.譲渡所得;

            // 長期_所得金額_通算前 ＝ 長期_合計_通算後 － 長期_特別控除額
            decimal? 長期_所得金額_通算前 = null;
            if (IsNeedCalc(dialog, false))
            {
                Amount 通算後 = (Amount)dialog.長期.差引金額_通算後;
                Amount 長期控除 = (Amount)dialog.長期.特別控除額;
                // Continuing the example of short 300,000 and long 400,000, this gives long-term
                // income of 400,000 - 200,000 = 200,000 and short-term income of 0.
                長期_所得金額_通算前 = 通算後 - 長期控除;
            }
            dialog.長期.所得金額_通算前 = 長期_所得金額_通算前;
        }

        /// <summary>
        /// 他の書式情報を、第1表から引用して計算を行います。
        /// </summary>
        /// <param name="data"></param>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // The order is required: the 通算後 steps read both 通算前 values, the long-term deduction
            // reads the short-term deduction, and the income steps read the deductions. E.g. short
            // -300,000 and long 1,000,000 end as long deduction 500,000 and long income 200,000.
            短期_差引金額_通算前(data);
            長期_差引金額_通算前(data);
            短期_差引金額_通算後(data);
            長期_差引金額_通算後(data);
            短期_特別控除額(data);
            長期_特別控除額(data);
            短期_所得金額_通算前(data);
            長期_所得金額_通算前(data);

            return SumupResult.NoError;
        }
    }
    #endregion

    #region 一時所得Model
    /// <summary>
    /// 一時所得Model
    /// </summary>
    public class 一時所得Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 計算をしなければならない場合に「true」を返します。
        /// </summary>
        /// <param name="dialog">申告書Bの一時所得ファイルデータ</param>
        /// <returns>一時所得の計算をしなければならない場合に「true」。</returns>
        private bool IsNeedCalc(申告書B_ダイアログ一時所得 dialog)
        {
            if (dialog.収入金額.HasValue || dialog.必要経費.HasValue)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 差引金額 を計算します。
        /// </summary>
        /// <param name="data"></param>
        private void 差引金額(申告書B_V2_0 data)
        {
            var dialog = data.申告書B_ダイアログ.一時所得;

            // 差引金額 ＝ 収入金額 － 必要経費
            decimal? 差引金額 = null;
            if (IsNeedCalc(dialog))
            {
                Amount p1 = (Amount)dialog.収入金額;
                Amount p2 = (Amount)dialog.必要経費;
                Amount p = p1 - p2;
                // A loss is not kept: 差引金額 is raised to zero, so the deduction and the income
                // worked out below cannot be negative.
                p.SetZeroIfMinus();

                差引金額 = p;
            }
            dialog.差引金額 = 差引金額;
        }

        /// <summary>
        /// 特別控除額 を計算します。
        /// </summary>
        /// <param name="data"></param>
        private void 特別控除額(申告書B_V2_0 data)
        {
            var dialog = data.申告書B_ダイアログ.一時所得;

            // 差引金額 を上限 500,000 円で特別控除額とする
            decimal? 特別控除額 = null;
            if (IsNeedCalc(dialog))
            {
                // Reads the 差引金額 stored by the previous step, so 差引金額 must run first; e.g. 700,000
                // gives a deduction of 500,000 and 所得金額_通算前 of 200,000, while 300,000 is deducted
                // in full and leaves 0.
                Amount t = dialog.差引金額;
                t.LimitUpper(500000m);
                特別控除額 = t;
            }
            dialog.特別控除額 = 特別控除額;
        }

        /// <summary>
        /// 所得金額_通算前 を計算します。
        /// </summary>
        /// <param name="data"></param>
        private void 所得金額_通算前(申告書B_V2_0 data)
        {
            var dialog = data.申告書B_ダイアログ.一時所得;

            // 所得金額_通算前 ＝ 差引金額 － 特別控除額
            decimal? 所得金額_通算前 = null;
            if (IsNeedCalc(dialog))
            {
                Amount 通算後 = (Amount)dialog.差引金額;
                Amount 控除額 = (Amount)dialog.特別控除額;
                所得金額_通算前 = 通算後 - 控除額;
            }
            dialog.所得金額_通算前 = 所得金額_通算前;
        }

        /// <summary>
        /// 他の書式情報を、第1表から引用して計算を行います。
        /// </summary>
        /// <param name="data"></param>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            差引金額(data);
            特別控除額(data);
            所得金額_通算前(data);

            return SumupResult.NoError;

        }
    }
    #endregion

    #region 給与所得Base_Model
    /// <summary>
    /// 給与所得Base_Model
    /// </summary>
    public abstract class 給与所得Base_Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 他の書式情報を、第1表から引用して計算を行います。
        /// </summary>
        /// <param name="data"></param>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // Each step reads fields that earlier steps stored on the 給与所得の金額 page. The
            // after-deduction amount feeds the special-expense step and the total, and both
            // adjustment deductions must be set before 給与所得等の金額. The Page1 copy comes last.
            給与所得控除後の金額(data);
            特定支出控除後の給与所得金額(data);

            所得金額調整控除_子ども等(data);
            所得金額調整控除_年金等(data);

            給与所得等の金額(data);

            第一表へ転記(data);
            return SumupResult.NoError;
        }

        /// <summary>
        /// 給与所得控除後の金額を計算します。
        /// </summary>
        /// <param name="data"></param>
        private void 給与所得控除後の金額(申告書B_V2_0 data)
        {
            給与所得の金額 page = data.申告書B_スライディングボード.AsV90().給与所得の金額;

            // Starts from the receipts so that a null income stays null; only a present income is
            // replaced by the value from 給与所得テーブル.
            decimal? 給与所得控除後の金額 = page.給与等の収入金額;
            if (page.給与等の収入金額 != null)
            {
                給与所得控除後の金額 = 計算ツール_Model.給与所得テーブル(page.給与等の収入金額);
            }

            page.給与所得控除後の金額 = 給与所得控除後の金額;
        }

        private void 特定支出控除後の給与所得金額(申告書B_V2_0 data)
        {
            給与所得の金額 page = data.申告書B_スライディングボード.AsV90().給与所得の金額;

            decimal? 特定支出控除後の給与所得金額 = null;

            if (page.特定支出控除額 != null)
            {
                // A missing after-deduction amount, or a special deduction larger than it, gives
                // 0; e.g. 1,000,000 against a deduction of 1,200,000 is recorded as 0.
                if (page.給与所得控除後の金額 == null || page.給与所得控除後の金額 < page.特定支出控除額)
                {
                    特定支出控除後の給与所得金額 = 0;
                }
                else
                {
                    特定支出控除後の給与所得金額 = page.給与所得控除後の金額 - page.特定支出控除額;
                }
            }

            page.特定支出控除後の給与所得金額 = 特定支出控除後の給与所得金額;
        }

        /// <summary>
        /// 給与所得等の金額を計算します。
        /// </summary>
        /// <param name="data"></param>
        private void 給与所得等の金額(申告書B_V2_0 data)
        {
            給与所得の金額 page = data.申告書B_スライディングボード.AsV90().給与所得の金額;

            // The total subtracts the special deduction from the after-deduction amount again; it
            // does not use the 特定支出控除後の給与所得金額 field stored above.
            decimal? 給与所得等の金額 = Calc給与所得等の金額(
                page.給与所得控除後の金額,
                page.特定支出控除額,
                page.所得金額調整控除額_子ども等,
                page.所得金額調整控除額_年金等);

            page.給与所得等の金額 = 給与所得等の金額;
        }

        /// <summary>
        /// 所得金額調整控除（子ども等の数）を計算し、給与所得の金額に記録します。
        /// </summary>
        /// <param name="data"></param>
        private void 所得金額調整控除_子ども等(申告書B_V2_0 data)
        {
            給与所得の金額 page = data.申告書B_スライディングボード.AsV90().給与所得の金額;
            本人該当事項_V9 dialog_v9 = data.申告書B_スライディングボード.本人該当事項等_V2_0.本人該当事項.AsV90();
            配偶者_V9 haigusha_v9 = data.申告書B_スライディングボード.本人該当事項等_V2_0.配偶者.AsV90();
            List<扶養親族_V12> hoyou_list = data.申告書B_スライディングボード.本人該当事項等_V2_0.扶養親族_V2_0.Cast<扶養親族_V12>().ToList();

            decimal? ans = null;
            // A null income leaves the deduction null; an income of 8,500,000 or less gives 0.
            if (page.給与等の収入金額.HasValue)
            {
                ans = 0;
                if (page.給与等の収入金額 > 8500000)
                {
                    // Above 8,500,000 the table amount applies if the filer qualifies, else a
                    // valid spouse with total income of at most 480,000 (a null total counts as
                    // 0), else any valid dependent. Every branch gives the same table value; if
                    // none matches, the deduction stays 0.
                    if (dialog_v9.障害者区分 == 障害者区分.特別障害者)
                    {
                        ans = Calc所得金額調整控除_子ども等(page.給与等の収入金額);
                    }
                    else if (申告書B_扶養_Model.IsValidPerson(haigusha_v9.氏名.Value, haigusha_v9.生年月日) &&
                        haigusha_v9.合計所得金額.GetValueOrDefault() <= 480000m * 1.0m &&
                        (haigusha_v9.障害者区分 == 障害者区分.特別障害者 || haigusha_v9.調整 == 配偶者扶養親族調整区分.特別障害配偶者 ))
                    {
                        ans = Calc所得金額調整控除_子ども等(page.給与等の収入金額);
                    }
                    else if (hoyou_list.Count(x =>
                        申告書B_扶養_Model.IsValidPerson(x.氏名.Value, x.生年月日) &&
                        (x.障害者区分 == 障害者区分.特別障害者 || 計算ツール_Model.年齢計算(x.生年月日) < 23 || x.調整 == 配偶者扶養親族調整区分.特別障害配偶者)
                        ) > 0)
                    {
                        ans = Calc所得金額調整控除_子ども等(page.給与等の収入金額);
                    }
                }
            }
            page.所得金額調整控除額_子ども等 = ans;
        }

        /// <summary>
        /// 所得金額調整控除（年金を受給している場合）を計算し、給与所得の金額に記録します。
        /// </summary>
        /// <param name="data"></param>
        protected abstract void 所得金額調整控除_年金等(申告書B_V2_0 data);

        /// <summary>
        /// 入力した情報を元に、申告書Bの第1表へデータを転記します。
        /// 所得金額.給与_06_編集が有効になっていない場合のみです。
        /// </summary>
        /// <param name="data"></param>
        protected virtual void 第一表へ転記(申告書B_V2_0 data)
        {
            申告書BPage1 page_kyuyo = data.Page1;

            // When 給与_06_編集 is set, the edited Page1 value is kept and the computed amount is not
            // copied.
            if (!page_kyuyo.所得金額.給与_06_編集)
            {
                給与所得の金額 page = data.申告書B_スライディングボード.AsV90().給与所得の金額;
                page_kyuyo.所得金額.給与_06 = page.給与所得等の金額;
            }
        }

        /// <summary>
        /// 所得金額調整控除額（子ども等）を算定します。
        /// </summary>
        /// <param name="給与等の収入金額">給与等の収入金額</param>
        /// <returns>所得金額調整控除額（子ども等）を返します。</returns>
        private decimal? Calc所得金額調整控除_子ども等(decimal? 給与等の収入金額)
        {
            return 計算ツール_Model.所得金額調整控除_子ども等テーブル(給与等の収入金額);
        }

        /// <summary>
        /// 給与所得等の金額を算定します。
        /// </summary>
        /// <param name="給与所得控除後の金額">給与所得控除後の金額</param>
        /// <param name="特定支出控除額">特定支出控除額</param>
        /// <param name="所得金額調整控除額_子ども等">所得金額調整控除額（子ども等）</param>
        /// <param name="所得金額調整控除額_年金等">所得金額調整控除額（年金等）</param>
        /// <returns></returns>
        private decimal? Calc給与所得等の金額(decimal? 給与所得控除後の金額, decimal? 特定支出控除額, decimal? 所得金額調整控除額_子ども等, decimal? 所得金額調整控除額_年金等)
        {
            // Returns null when there is no after-deduction amount. Otherwise each present
            // deduction is subtracted and a negative total becomes 0; e.g. 2,000,000 less 150,000
            // and 100,000 gives 1,750,000, and 100,000 less 150,000 gives 0.
            Amount ans = 給与所得控除後の金額;

            if (!ans.HasValue) return null;

            if (特定支出控除額.HasValue)
            {
                ans -= 特定支出控除額;
            }

            if (所得金額調整控除額_子ども等.HasValue)
            {
                ans -= 所得金額調整控除額_子ども等;
            }

            if (所得金額調整控除額_年金等.HasValue)
            {
                ans -= 所得金額調整控除額_年金等;
            }

            return ans.SetZeroIfMinus();
        }
    }
    #endregion


}
