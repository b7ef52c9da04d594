/*
 * Fills the computed fields of page two of the stock transfer income statement. SumUp runs four
 * steps in order, and each step changes the same page object in place. First it works out each
 * account row's difference. Then it totals the account rows. Next it builds bracketed display text
 * for each reference row's outer figures. Last it totals the reference rows, split by listing
 * class. The difference step must come before the totals step, because the totals add up the
 * differences it has just written. Every total is set to null before it is summed, so running
 * SumUp again recomputes the totals instead of adding onto the old ones.
 */
using System.Collections.Generic;
using System.Linq;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 株式等の譲渡所得等の計算明細書(第二表)用の集計処理
    /// </summary>
    public class 合計金額のサマリ_株式等の譲渡所得等の計算明細書_第二表Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 集計処理
        /// </summary>
        /// <param name="data">集計対象データ</param>
        /// <returns>集計結果</returns>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // Results are written back into this page object, and the return value only reports
            // the status.
            申告書BJotoPage2_V2_0 pageData = data.JotoPage2.AsV20();

            // Must run before the totals step, which reads each row's 差引金額 as this step writes it.
            差引金額の計算(pageData);
            譲渡金額等の合計の計算(pageData);

            // kessanData is used only for its マイナス値の表示 setting, which is passed to every
            // bracketed-amount formatting call.
            参考分の外書き括弧付き文字の取得(pageData, kessanData);
            参考分の合計金額の取得(pageData, kessanData);

            return SumupResult.NoError;
        }

        /// <summary>
        /// 差引金額の計算
        /// </summary>
        /// <param name="pageData">申告書B第二表</param>
        private static void 差引金額の計算(申告書BJotoPage2_V2_0 pageData)
        {
            // The loop runs to the fixed row capacity, not to the list's Count, so the list must
            // hold at least that many rows or the indexer fails.
            for (int no = 0;
                no < pageData.申告する特定口座の株式に係る譲渡所得等_totalDigits;
                no++)
            {
                var spec = pageData.申告する特定口座の株式に係る譲渡所得等[no];
                // The difference is the consideration minus the costs. For example, 1,000,000 and
                // 600,000 give 400,000.
                spec.差引金額 = Sub(spec.譲渡の対価の額, spec.取得費及び譲渡に要した費用の額等);
            }
        }

        /// <summary>
        /// 合計金額の計算
        /// </summary>
        /// <param name="pageData">申告書B第二表</param>
        private static void 譲渡金額等の合計の計算(申告書BJotoPage2_V2_0 pageData)
        {
            // The four totals are cleared first, so the loop below builds them from scratch rather
            // than adding to values from an earlier run.
            pageData.譲渡の対価の額_合計 = null;
            pageData.取得費及び譲渡に要した費用の額等_合計 = null;
            pageData.差引金額_合計 = null;
            pageData.源泉徴収税額_合計 = null;

            for (int no = 0;
                no < pageData.申告する特定口座の株式に係る譲渡所得等_totalDigits;
                no++)
            {
                var spec = pageData.申告する特定口座の株式に係る譲渡所得等[no];
                // This keeps a running sum across rows. For example, rows with 300 and 500 leave
                // 800 in the total.
                pageData.譲渡の対価の額_合計 = Add(pageData.譲渡の対価の額_合計, spec.譲渡の対価の額);
                pageData.取得費及び譲渡に要した費用の額等_合計 = Add(pageData.取得費及び譲渡に要した費用の額等_合計, spec.取得費及び譲渡に要した費用の額等);
                pageData.差引金額_合計 = Add(pageData.差引金額_合計, spec.差引金額);
                pageData.源泉徴収税額_合計 = Add(pageData.源泉徴収税額_合計, spec.源泉徴収税額);
            }
        }

        /// <summary>
        /// 参考外書き括弧付き文字の取得
        /// </summary>
        /// <param name="pageData">申告書B第二表</param>
        /// <param name="kessanData">外部データ</param>
        private static void 参考分の外書き括弧付き文字の取得(申告書BJotoPage2_V2_0 pageData, 外部データ_Model_Base kessanData)
        {
            // Every reference row gets its bracketed texts rebuilt from its current outer figures.
            foreach (var item in pageData.参考_V2_0)
            {
                var sankou = ((申告書BJotoPage2参考)item).AsV20();

                // The text is reset first, so a stale bracketed quantity disappears once the outer
                // quantity has become null or zero.
                sankou.参考_数量_外書き括弧付き文字 = string.Empty;
                if (!sankou.参考_数量_外書き.IsNullOrZero())
		        {
			        // With comma grouping in the current culture, 1234.5 becomes "(1,234.50)".
			        sankou.参考_数量_外書き括弧付き文字 = string.Format("({0:N2})", sankou.参考_数量_外書き);
		        }
                // The three outer amounts go through the shared bracketed-amount formatter. Unlike
                // the quantity, they are not cleared beforehand.
                sankou.参考_譲渡による収入金額_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(sankou.参考_譲渡による収入金額_外書き, kessanData.マイナス値の表示, false);
                sankou.参考_取得費_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(sankou.参考_取得費_外書き, kessanData.マイナス値の表示, false);
                sankou.参考_譲渡のための委託手数料_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(sankou.参考_譲渡のための委託手数料_外書き, kessanData.マイナス値の表示, false);
            }
        }

        /// <summary>
        /// 参考の合計金額の取得
        /// </summary>
        /// <param name="pageData">申告書Ｂ第二表</param>
        /// <param name="kessanData">外部データ</param>
        private static void 参考分の合計金額の取得(申告書BJotoPage2_V2_0 pageData, 外部データ_Model_Base kessanData)
        {
            // The rows are split by listing class. Rows of any other class fall into neither list
            // and add nothing to the totals.
            System.Collections.Generic.List<申告書BJotoPage2参考_V2_0> lstMishokaibun = pageData.参考_V2_0.ToList().FindAll(m => m.参考_上場区分 == 申告書BJotoPage2参考参考_上場区分.未公開分);
            System.Collections.Generic.List<申告書BJotoPage2参考_V2_0> lstKamijo = pageData.参考_V2_0.ToList().FindAll(m => m.参考_上場区分 == 申告書BJotoPage2参考参考_上場区分.上場分);

            // All twelve totals, covering the main and outer figures of both classes, are cleared
            // before summing.
            pageData.譲渡による収入金額_合計_未公開分_本書き = null;
            pageData.取得費_合計_未公開分_本書き = null;
            pageData.譲渡のための委託手数料_合計_未公開分_本書き = null;
            pageData.譲渡による収入金額_合計_上場分_本書き = null;
            pageData.取得費_合計_上場分_本書き = null;
            pageData.譲渡のための委託手数料_合計_上場分_本書き = null;
            pageData.譲渡による収入金額_合計_未公開分_外書き = null;
            pageData.取得費_合計_未公開分_外書き = null;
            pageData.譲渡のための委託手数料_合計_未公開分_外書き = null;
            pageData.譲渡による収入金額_合計_上場分_外書き = null;
            pageData.取得費_合計_上場分_外書き = null;
            pageData.譲渡のための委託手数料_合計_上場分_外書き = null;

            // FindAll returns a list, so this block always runs. When the list is empty, the sums
            // stay as cleared and the bracketed texts are still rebuilt from them.
            if (lstMishokaibun != null)
            {
                foreach (var item in lstMishokaibun)
                {
                    var sankou = ((申告書BJotoPage2参考)item).AsV20();

                    pageData.譲渡による収入金額_合計_未公開分_本書き = Add(pageData.譲渡による収入金額_合計_未公開分_本書き, sankou.参考_譲渡による収入金額_本書き);
                    pageData.取得費_合計_未公開分_本書き = Add(pageData.取得費_合計_未公開分_本書き, sankou.参考_取得費_本書き);
                    pageData.譲渡のための委託手数料_合計_未公開分_本書き = Add(pageData.譲渡のための委託手数料_合計_未公開分_本書き, sankou.参考_譲渡のための委託手数料_本書き);
                    pageData.譲渡による収入金額_合計_未公開分_外書き = Add(pageData.譲渡による収入金額_合計_未公開分_外書き, sankou.参考_譲渡による収入金額_外書き);
                    pageData.取得費_合計_未公開分_外書き = Add(pageData.取得費_合計_未公開分_外書き, sankou.参考_取得費_外書き);
                    pageData.譲渡のための委託手数料_合計_未公開分_外書き = Add(pageData.譲渡のための委託手数料_合計_未公開分_外書き, sankou.参考_譲渡のための委託手数料_外書き);
                }
                // The bracketed texts are built from the finished outer totals, so they come after
                // the loop.
                pageData.譲渡による収入金額_合計_未公開分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(pageData.譲渡による収入金額_合計_未公開分_外書き, kessanData.マイナス値の表示, false);
                pageData.取得費_合計_未公開分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(pageData.取得費_合計_未公開分_外書き, kessanData.マイナス値の表示, false);
                pageData.譲渡のための委託手数料_合計_未公開分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(pageData.譲渡のための委託手数料_合計_未公開分_外書き, kessanData.マイナス値の表示, false);
            }

            // This applies the same summing and formatting as the unlisted block, this time for
            // listed rows.
            if (lstKamijo != null)
            {
                foreach (var item in lstKamijo)
                {
                    var sankou = ((申告書BJotoPage2参考)item).AsV20();

                    pageData.譲渡による収入金額_合計_上場分_本書き = Add(pageData.譲渡による収入金額_合計_上場分_本書き, sankou.参考_譲渡による収入金額_本書き);
                    pageData.取得費_合計_上場分_本書き = Add(pageData.取得費_合計_上場分_本書き, sankou.参考_取得費_本書き);
                    pageData.譲渡のための委託手数料_合計_上場分_本書き = Add(pageData.譲渡のための委託手数料_合計_上場分_本書き, sankou.参考_譲渡のための委託手数料_本書き);
                    pageData.譲渡による収入金額_合計_上場分_外書き = Add(pageData.譲渡による収入金額_合計_上場分_外書き, sankou.参考_譲渡による収入金額_外書き);
                    pageData.取得費_合計_上場分_外書き = Add(pageData.取得費_合計_上場分_外書き, sankou.参考_取得費_外書き);
                    pageData.譲渡のための委託手数料_合計_上場分_外書き = Add(pageData.譲渡のための委託手数料_合計_上場分_外書き, sankou.参考_譲渡のための委託手数料_外書き);
                }
                pageData.譲渡による収入金額_合計_上場分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(pageData.譲渡による収入金額_合計_上場分_外書き, kessanData.マイナス値の表示, false);
                pageData.取得費_合計_上場分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(pageData.取得費_合計_上場分_外書き, kessanData.マイナス値の表示, false);
                pageData.譲渡のための委託手数料_合計_上場分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(pageData.譲渡のための委託手数料_合計_上場分_外書き, kessanData.マイナス値の表示, false);
            }
        }

    }
}
