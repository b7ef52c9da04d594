/*
 * Fills the calculated and display-only fields of the first page of the stock transfer income
 * statement inside the form data. SumUp reads the entered income and expense amounts for three
 * columns (未公開分, 上場分 and the 上場株式等 内書き), plus the 本書き and 外書き rows of each. It sums them into
 * subtotals, subtracts expenses and the 特定管理株式等 loss to get 差引金額, then subtracts the 特定投資株式
 * deduction to get 所得金額. Each stage reads fields written by the stage before it, so the order of
 * the steps must be kept. Alongside the amounts it writes bracketed text and presence flags that
 * control rendering, using the negative-sign style from the external data for most of them.
 */
using System;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    using MinusSignType = Obtato.App.Kaikei.Plugin.VelleVex.MinusSignType;

    /// <summary>
    /// 各所得の金額_株式等の譲渡所得等の計算明細書_第一表Model
    /// </summary>
    public class 各所得の金額_株式等の譲渡所得等の計算明細書_第一表Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 集計
        /// </summary>
        /// <param name="data">帳票データ</param>
        /// <param name="kessanData">決算書データ</param>
        /// <returns>集計結果</returns>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // Every read and write below goes through this page object; several flags and strings
            // are reset before being set, so values left from an earlier call do not linger.
            var jotoPage1 = data.JotoPage1.AsV30();

            // 表示制御
            // 上場株式等の内書きの有無
            bool 内書きの有無 = jotoPage1.収入金額_譲渡_上場株式等_内書き.HasValue
                || jotoPage1.収入金額_その他_上場株式等_内書き.HasValue
                || jotoPage1.必要経費又は譲渡に要した費用等_取得費_上場株式等_内書き.HasValue
                || jotoPage1.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場株式等_内書き.HasValue
                || jotoPage1.必要経費又は譲渡に要した費用等_その他_上場株式等_内書き.HasValue
                || jotoPage1.特定管理株式等のみなし譲渡損失の金額_上場株式等_内書き.HasValue;

            // 上場株式等の外書きの有無
            bool 外書きの有無 = jotoPage1.収入金額_譲渡_上場分_外書き.HasValue
                || jotoPage1.収入金額_その他_上場分_外書き.HasValue
                || jotoPage1.必要経費又は譲渡に要した費用等_取得費_上場分_外書き.HasValue
                || jotoPage1.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書き.HasValue
                || jotoPage1.必要経費又は譲渡に要した費用等_その他_上場分_外書き.HasValue
                || jotoPage1.特定管理株式等のみなし譲渡損失の金額_上場株式等_外書き.HasValue;

            // The three layout flags are cleared first so that exactly one of them ends up true.
            // When neither 内書き nor 外書き has any value, control falls to the else branch and 外書きのみ
            // is the flag chosen.
            jotoPage1.上場株式等_3段表示の有無 = false;
            jotoPage1.上場株式等_内書きのみ表示の有無 = false;
            jotoPage1.上場株式等_外書きのみ表示の有無 = false;
            if (内書きの有無 && 外書きの有無)
            {
                jotoPage1.上場株式等_3段表示の有無 = true;
            }
            else if (内書きの有無)
            {
                jotoPage1.上場株式等_内書きのみ表示の有無 = true;
            }
            else
            {
                jotoPage1.上場株式等_外書きのみ表示の有無 = true;
            }

            // 収入金額
            jotoPage1.収入金額_その他_未公開分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(jotoPage1.収入金額_その他_未公開分_外書き, kessanData.マイナス値の表示, false);
            // 外書き amounts go through Get国外転出課税制度括弧付き金額, while 内書き amounts use Get括弧付き金額. The third
            // argument is false for these entry and subtotal rows and true for the 差引金額, 控除 and
            // 所得金額 rows further down.
            jotoPage1.収入金額_その他_上場分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(jotoPage1.収入金額_その他_上場分_外書き, kessanData.マイナス値の表示, false);
            jotoPage1.収入金額_その他_上場株式等_内書き括弧付き文字 = Get括弧付き金額(jotoPage1.収入金額_その他_上場株式等_内書き, kessanData.マイナス値の表示);

            // Each subtotal adds the 譲渡 and その他 rows for one column and row kind. The bracketed
            // subtotal text is built only after these sums, because it formats the summed field.
            jotoPage1.収入金額_小計_未公開分_本書き = Add(jotoPage1.収入金額_譲渡_未公開分_本書き, jotoPage1.収入金額_その他_未公開分_本書き);
            jotoPage1.収入金額_小計_未公開分_外書き = Add(jotoPage1.収入金額_譲渡_未公開分_外書き, jotoPage1.収入金額_その他_未公開分_外書き);
            jotoPage1.収入金額_小計_未公開分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(jotoPage1.収入金額_小計_未公開分_外書き, kessanData.マイナス値の表示, false);
            jotoPage1.収入金額_小計_上場分_本書き = Add(jotoPage1.収入金額_譲渡_上場分_本書き, jotoPage1.収入金額_その他_上場分_本書き);
            jotoPage1.収入金額_小計_上場分_外書き = Add(jotoPage1.収入金額_譲渡_上場分_外書き, jotoPage1.収入金額_その他_上場分_外書き);
            jotoPage1.収入金額_小計_上場株式等_内書き = Add(jotoPage1.収入金額_譲渡_上場株式等_内書き, jotoPage1.収入金額_その他_上場株式等_内書き);

            jotoPage1.収入金額_小計_上場分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(jotoPage1.収入金額_小計_上場分_外書き, kessanData.マイナス値の表示, false);
            jotoPage1.収入金額_小計_上場株式等_内書き括弧付き文字 = Get括弧付き金額(jotoPage1.収入金額_小計_上場株式等_内書き, kessanData.マイナス値の表示);

            // 必要経費又は譲渡に要した費用等
            jotoPage1.必要経費又は譲渡に要した費用等_その他_未公開分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(jotoPage1.必要経費又は譲渡に要した費用等_その他_未公開分_外書き, kessanData.マイナス値の表示, false);
            jotoPage1.必要経費又は譲渡に要した費用等_その他_上場分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(jotoPage1.必要経費又は譲渡に要した費用等_その他_上場分_外書き, kessanData.マイナス値の表示, false);
            jotoPage1.必要経費又は譲渡に要した費用等_その他_上場株式等_内書き括弧付き文字 = Get括弧付き金額(jotoPage1.必要経費又は譲渡に要した費用等_その他_上場株式等_内書き, kessanData.マイナス値の表示);

            // Three-part sum of 取得費, 委託手数料 and その他, nested as a + (b + c); the same pattern
            // repeats for every column and row kind below.
            jotoPage1.必要経費又は譲渡に要した費用等_小計_未公開分_本書き
                = Add(jotoPage1.必要経費又は譲渡に要した費用等_取得費_未公開分_本書き, Add(jotoPage1.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_本書き, jotoPage1.必要経費又は譲渡に要した費用等_その他_未公開分_本書き));
            jotoPage1.必要経費又は譲渡に要した費用等_小計_未公開分_外書き
                = Add(jotoPage1.必要経費又は譲渡に要した費用等_取得費_未公開分_外書き, Add(jotoPage1.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_外書き, jotoPage1.必要経費又は譲渡に要した費用等_その他_未公開分_外書き));
            jotoPage1.必要経費又は譲渡に要した費用等_小計_未公開分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(jotoPage1.必要経費又は譲渡に要した費用等_小計_未公開分_外書き, kessanData.マイナス値の表示, false);
            jotoPage1.必要経費又は譲渡に要した費用等_小計_上場分_本書き
                = Add(jotoPage1.必要経費又は譲渡に要した費用等_取得費_上場分_本書き, Add(jotoPage1.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_本書き, jotoPage1.必要経費又は譲渡に要した費用等_その他_上場分_本書き));
            jotoPage1.必要経費又は譲渡に要した費用等_小計_上場分_外書き
                = Add(jotoPage1.必要経費又は譲渡に要した費用等_取得費_上場分_外書き, Add(jotoPage1.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_外書き, jotoPage1.必要経費又は譲渡に要した費用等_その他_上場分_外書き));
            jotoPage1.必要経費又は譲渡に要した費用等_小計_上場株式等_内書き
                = Add(jotoPage1.必要経費又は譲渡に要した費用等_取得費_上場株式等_内書き, Add(jotoPage1.必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場株式等_内書き, jotoPage1.必要経費又は譲渡に要した費用等_その他_上場株式等_内書き));
            jotoPage1.必要経費又は譲渡に要した費用等_小計_上場分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(jotoPage1.必要経費又は譲渡に要した費用等_小計_上場分_外書き, kessanData.マイナス値の表示, false);
            jotoPage1.必要経費又は譲渡に要した費用等_小計_上場株式等_内書き括弧付き文字 = Get括弧付き金額(jotoPage1.必要経費又は譲渡に要した費用等_小計_上場株式等_内書き, kessanData.マイナス値の表示);

            // 特定管理株式等のみなし譲渡損失の金額
            jotoPage1.特定管理株式等のみなし譲渡損失の金額_上場株式等_外書き括弧付き文字
                = Get国外転出課税制度括弧付き金額(jotoPage1.特定管理株式等のみなし譲渡損失の金額_上場株式等_外書き, kessanData.マイナス値の表示, false);
            jotoPage1.特定管理株式等のみなし譲渡損失の金額_上場株式等_内書き括弧付き文字
                = Get括弧付き金額(jotoPage1.特定管理株式等のみなし譲渡損失の金額_上場株式等_内書き, kessanData.マイナス値の表示);

            // 差引金額
            jotoPage1.差引金額_未公開分_本書き = Get差引金額(jotoPage1.収入金額_小計_未公開分_本書き, jotoPage1.必要経費又は譲渡に要した費用等_小計_未公開分_本書き);
            jotoPage1.差引金額_未公開分_外書き = Get差引金額(jotoPage1.収入金額_小計_未公開分_外書き, jotoPage1.必要経費又は譲渡に要した費用等_小計_未公開分_外書き);
            // Only the 上場 columns subtract the 特定管理株式等 loss, while the 未公開分 rows use the
            // two-argument overload. All of these read the subtotals computed above, so they must
            // run after them.
            jotoPage1.差引金額_上場分_本書き = Get差引金額(jotoPage1.収入金額_小計_上場分_本書き, jotoPage1.必要経費又は譲渡に要した費用等_小計_上場分_本書き, jotoPage1.特定管理株式等のみなし譲渡損失の金額_上場株式等_本書き);
            jotoPage1.差引金額_上場分_外書き = Get差引金額(jotoPage1.収入金額_小計_上場分_外書き, jotoPage1.必要経費又は譲渡に要した費用等_小計_上場分_外書き, jotoPage1.特定管理株式等のみなし譲渡損失の金額_上場株式等_外書き);
            jotoPage1.差引金額_上場株式等_内書き = Get差引金額(jotoPage1.収入金額_小計_上場株式等_内書き, jotoPage1.必要経費又は譲渡に要した費用等_小計_上場株式等_内書き, jotoPage1.特定管理株式等のみなし譲渡損失の金額_上場株式等_内書き);


            // The text and flag are reset to empty and false, then set only when the 外書き
            // difference is non-null. A value from an earlier call cannot survive once the amount
            // becomes null.
            jotoPage1.差引金額_未公開分_外書き括弧付き文字 = string.Empty;
            jotoPage1.差引金額_未公開分_外書きの有無 = false;
            if (jotoPage1.差引金額_未公開分_外書き != null)
            {
                jotoPage1.差引金額_未公開分_外書きの有無 = true;
                jotoPage1.差引金額_未公開分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(jotoPage1.差引金額_未公開分_外書き, kessanData.マイナス値の表示, true);
            }

            jotoPage1.差引金額_上場分_外書き括弧付き文字 = string.Empty;
            jotoPage1.差引金額_上場分_外書きの有無 = false;
            if (jotoPage1.差引金額_上場分_外書き != null)
            {
                jotoPage1.差引金額_上場分_外書きの有無 = true;
                jotoPage1.差引金額_上場分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(jotoPage1.差引金額_上場分_外書き, kessanData.マイナス値の表示, true);
            }

            // The 内書き column gets only the text here; it has no presence flag of its own.
            jotoPage1.差引金額_上場株式等_内書き括弧付き文字 = string.Empty;
            if (jotoPage1.差引金額_上場株式等_内書き != null)
            {
                jotoPage1.差引金額_上場株式等_内書き括弧付き文字 = Get括弧付き金額(jotoPage1.差引金額_上場株式等_内書き, kessanData.マイナス値の表示);
            }

            // 特定投資株式の取得に要した金額の控除
            jotoPage1.特定投資株式の取得に要した金額の控除_未公開分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(jotoPage1.特定投資株式の取得に要した金額の控除_未公開分_外書き, kessanData.マイナス値の表示, true);
            // The deduction amounts are only formatted here; the 所得金額 step below uses them
            // unchanged.
            jotoPage1.特定投資株式の取得に要した金額の控除_上場分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(jotoPage1.特定投資株式の取得に要した金額の控除_上場分_外書き, kessanData.マイナス値の表示, true);

            // 所得金額
            jotoPage1.所得金額_未公開分_本書き = Get所得金額_一般株式等(jotoPage1.差引金額_未公開分_本書き, jotoPage1.特定投資株式の取得に要した金額の控除_未公開分_本書き);
            // 一般株式等 rule: the result is floored at zero, while the 上場 rows below keep negative
            // values.
            jotoPage1.所得金額_未公開分_外書き = Get所得金額_一般株式等(jotoPage1.差引金額_未公開分_外書き, jotoPage1.特定投資株式の取得に要した金額の控除_未公開分_外書き);

            jotoPage1.所得金額_未公開分_外書き括弧付き文字 = string.Empty;
            if (jotoPage1.所得金額_未公開分_外書き != null)
            {
                // 所得金額 text always uses MinusSignType.Circled, not the マイナス値の表示 setting used for
                // the other strings.
                jotoPage1.所得金額_未公開分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(jotoPage1.所得金額_未公開分_外書き, MinusSignType.Circled, true);
            }

            // Example: 差引金額 100 and deduction 150 give -50 here, whereas the same numbers in the
            // 未公開分 calculation above give 0.
            jotoPage1.所得金額_上場分_本書き = Get所得金額_上場株式等(jotoPage1.差引金額_上場分_本書き, jotoPage1.特定投資株式の取得に要した金額の控除_上場分_本書き);
            jotoPage1.所得金額_上場分_外書き = Get所得金額_上場株式等(jotoPage1.差引金額_上場分_外書き, jotoPage1.特定投資株式の取得に要した金額の控除_上場分_外書き);
            
            jotoPage1.所得金額_上場分_外書き括弧付き文字 = string.Empty;
            jotoPage1.所得金額_上場分_外書きの有無 = false;
            if (jotoPage1.所得金額_上場分_外書き != null)
            {
                jotoPage1.所得金額_上場分_外書きの有無 = true;
                jotoPage1.所得金額_上場分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(jotoPage1.所得金額_上場分_外書き, MinusSignType.Circled, true);
            }

            // The method returns NoError whatever the amounts are.
            return SumupResult.NoError;
        }

        /// <summary>
        /// 差引金額本書き通算
        /// </summary>
        public bool 差引金額本書き通算 { get; set; }

        /// <summary>
        /// 差引金額外書き通算
        /// </summary>
        public bool 差引金額外書き通算 { get; set; }

        /// <summary>
        /// 差引金額_未公開分_外書き_通算
        /// </summary>
        public decimal? 差引金額_未公開分_外書き_通算 { get; set; }

        /// <summary>
        /// 差引金額_上場分_外書き_通算
        /// </summary>
        public decimal? 差引金額_上場分_外書き_通算 { get; set; }

        /// <summary>
        /// 差引金額
        /// </summary>
        private decimal? Get差引金額(Decimal? 収入金額_小計, Decimal? 必要経費又は譲渡に要した費用等_小計)
        {
            // Two-amount form used by the 未公開分 rows, which carry no 特定管理株式等 loss; it forwards null
            // as that third amount.
            return Get差引金額(収入金額_小計, 必要経費又は譲渡に要した費用等_小計, null);
        }

        /// <summary>
        /// 差引金額
        /// </summary>
        private decimal? Get差引金額(decimal? 収入金額_小計, decimal? 必要経費又は譲渡に要した費用等_小計, decimal? 特定管理株式等のみなし譲渡損失の金額)
        {
            // Computes (収入 − 経費) − loss by chaining Sub, so Sub decides how any null operand is
            // treated.
            return Sub(Sub(収入金額_小計, 必要経費又は譲渡に要した費用等_小計), 特定管理株式等のみなし譲渡損失の金額);
        }

        /// <summary>
        /// 所得金額_上場株式等
        /// </summary>
        private decimal? Get所得金額_上場株式等(Decimal? 差引金額, Decimal? 定投資株式の取得に要した金額の控除)
        {
            // Plain difference with no floor, so a negative result is kept for the 上場 rows.
            return Sub(差引金額, 定投資株式の取得に要した金額の控除);
        }

        /// <summary>
        /// 所得金額_一般株式等
        /// </summary>
        private decimal? Get所得金額_一般株式等(Decimal? 差引金額, Decimal? 定投資株式の取得に要した金額の控除)
        {
            decimal? ret = Sub(差引金額, 定投資株式の取得に要した金額の控除);
            // Lifted comparison: when ret is null, ret < 0 is false and null is returned
            // unchanged. Only a negative value is replaced; for example, 100 − 150 = −50 becomes
            // 0.
            if (ret < 0)
            {
                ret = 0;
            }
            return ret;
        }


    }
}
