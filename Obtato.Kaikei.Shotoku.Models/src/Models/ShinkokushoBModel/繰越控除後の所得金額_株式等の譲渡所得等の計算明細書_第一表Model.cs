/*
 * Fills the loss and post-deduction income fields on page one of the share-transfer statement
 * inside a 申告書B_V2_0 during a sum-up pass. SumUp first decides which loss fields accept input.
 * When the listed-loss attachment is selected, it derives the listed loss from the attachment's
 * page-two totals. It then nulls loss fields that do not accept input, and finally derives
 * post-deduction income and the bracketed outer-amount text. The loss helpers write only when the
 * edit flag is false, so edited values survive them, but the later nulling step still clears
 * fields that do not accept input.
 */
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Contract;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    public class 繰越控除後の所得金額_株式等の譲渡所得等の計算明細書_第一表Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            var jotoPage1 = data.JotoPage1.AsV30();

            // Unlisted loss never accepts input here, so the nulling step below always clears it
            // and its edit flag.
            jotoPage1.損失の金額_未公開分_入力チェック = false;
            // A lifted comparison with null is false, so null or non-positive listed income also
            // makes the listed loss unenterable.
            jotoPage1.損失の金額_上場分_入力チェック = (jotoPage1.所得金額_上場分_本書き > 0);

            // The attachment selection decides whether losses are recalculated and whether the
            // loss fields are shown as editable.
            if (kessanData.帳票選択.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用)
            {
                this.繰り越し損失金額の計算(data);
                this.繰り越し損失金額の計算_外書き(data);
                jotoPage1.損失の金額_未公開分_編集チェック_表示チェック = true;
                jotoPage1.損失の金額_上場分_編集チェック_表示チェック = true;
            }
            else
            {
                jotoPage1.損失の金額_未公開分_編集チェック_表示チェック = false;
                jotoPage1.損失の金額_上場分_編集チェック_表示チェック = false;
            }

            // 入力不可の場合、ヌル化
            Delete損失の金額WhenUnabled(jotoPage1);

            // 未公開分外書き括弧付き文字
            jotoPage1.損失の金額_未公開分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(jotoPage1.損失の金額_未公開分_外書き, kessanData.マイナス値の表示,true);

            // Defaults are reset first so the text stays empty whenever no listed outer loss
            // exists.
            jotoPage1.損失の金額_上場分_外書きの有無 = false;
            jotoPage1.損失の金額_上場分_外書き括弧付き文字 = string.Empty;

            // The condition assigns the presence flag and branches on that same value in one step.
            if (jotoPage1.損失の金額_上場分_外書きの有無 = (jotoPage1.損失の金額_上場分_外書き != null))
            {
                jotoPage1.損失の金額_上場分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(jotoPage1.損失の金額_上場分_外書き, kessanData.マイナス値の表示,true);
            }

            // 繰越控除後の所得金額
            jotoPage1.繰越控除後の所得金額_未公開分_本書き = Get繰越控除後の所得金額_一般株式等(jotoPage1.所得金額_未公開分_本書き);
            jotoPage1.繰越控除後の所得金額_未公開分_外書き = Get繰越控除後の所得金額_一般株式等(jotoPage1.所得金額_未公開分_外書き);
            jotoPage1.繰越控除後の所得金額_未公開分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(jotoPage1.繰越控除後の所得金額_未公開分_外書き, kessanData.マイナス値の表示, true);
            // The listed amounts deduct the loss capped earlier, for both main and outer figures.
            jotoPage1.繰越控除後の所得金額_上場分_本書き = Get繰越控除後の所得金額_上場株式等(jotoPage1.所得金額_上場分_本書き, jotoPage1.損失の金額_上場分_本書き);
            jotoPage1.繰越控除後の所得金額_上場分_外書き = Get繰越控除後の所得金額_上場株式等(jotoPage1.所得金額_上場分_外書き, jotoPage1.損失の金額_上場分_外書き);
            jotoPage1.繰越控除後の所得金額_上場分_外書き括弧付き文字 = Get国外転出課税制度括弧付き金額(jotoPage1.繰越控除後の所得金額_上場分_外書き, kessanData.マイナス値の表示,true);

            return SumupResult.NoError;
        }
        #region ヘルパメソッド
        /// <summary>
        /// 本年分で得株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の計算（本書き）
        /// 計算式準拠FormID:'１４　繰越控除後の所得金額（株式等の譲渡所得等の計算明細書　第一表【７】抜粋）_1-1-3', 
        /// 本書きの場合、//繰越控除後の所得金額（上場分）＝[所得金額（上場分）－損失の金額（上場分）]（マイナスの場合は、0と表示）
        /// </summary>
        /// <param name="data"></param>
        private void 繰り越し損失金額の計算(申告書B_V2_0 data)
        {
            var fp2 = data.FuhyoPage2.AsV20();
            var jotoPage1 = data.JotoPage1.AsV30();

            decimal? transferLossAmount = fp2.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額;
            var 所得金額_上場 = jotoPage1.所得金額_上場分_本書き ?? 0M;

            // The loss is capped at listed income, treating null income as 0; for example, loss
            // 500 with income 300 becomes 300, and loss 200 with income 300 stays 200.
            if ((transferLossAmount ?? 0M) > 所得金額_上場)
            {
                // When income is null or non-positive, any positive loss collapses to null rather
                // than to the income value.
                transferLossAmount = (jotoPage1.所得金額_上場分_本書き > 0) ? jotoPage1.所得金額_上場分_本書き : null;
            }
            else if (transferLossAmount.IsNullOrZero())
            {
                // A missing or zero loss shows as 0 only when there is positive income to deduct
                // from.
                transferLossAmount = (jotoPage1.所得金額_上場分_本書き > 0) ? 0M : (decimal?)null;
            }

            // A user-edited loss is left untouched.
            if (!jotoPage1.損失の金額_上場分_編集チェック)
            {
                jotoPage1.損失の金額_上場分_本書き = transferLossAmount;
            }
        }

        /// <summary>
        /// 本年分で得株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の計算（外書き）
        /// 計算式準拠FormID:'１４　繰越控除後の所得金額（株式等の譲渡所得等の計算明細書　第一表【７】抜粋）_1-1-3', 
        /// 外書きの場合、//繰越控除後の所得金額（上場分）＝[所得金額（上場分）－損失の金額（上場分）]（マイナスの場合は、0と表示）
        /// </summary>
        /// <param name="data"></param>
        private void 繰り越し損失金額の計算_外書き(申告書B_V2_0 data)
        {
            var fp2 = data.FuhyoPage2.AsV20();
            var jotoPage1 = data.JotoPage1.AsV30();

            decimal? transferLossAmount = fp2.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き;
            var 所得金額_上場 = jotoPage1.所得金額_上場分_外書き ?? 0M;

            // Same capping rules as the main figure, applied to the outer amounts.
            if ((transferLossAmount ?? 0M) > 所得金額_上場)
            {
                transferLossAmount = (jotoPage1.所得金額_上場分_外書き > 0) ? jotoPage1.所得金額_上場分_外書き : null;
            }
            else if (transferLossAmount.IsNullOrZero())
            {
                transferLossAmount = (jotoPage1.所得金額_上場分_外書き > 0) ? 0M : (decimal?)null;
            }

            if (!jotoPage1.損失の金額_上場分_編集チェック)
            {
                jotoPage1.損失の金額_上場分_外書き = transferLossAmount;
            }
        }
        /// <summary>
        /// 入力不可の場合、対象項目をヌル化
        /// </summary>
        /// <param name="jp1"></param>
        private void Delete損失の金額WhenUnabled(申告書BJotoPage1_V3_0 jp1)
        {
            // Both figures and the edit flag are cleared together, so a later pass cannot keep a
            // stale edited value.
            if (jp1.損失の金額_未公開分_入力チェック == false)
            {
                jp1.損失の金額_未公開分_編集チェック = false;
                jp1.損失の金額_未公開分_本書き = null;
                jp1.損失の金額_未公開分_外書き = null;
            }
            if (jp1.損失の金額_上場分_入力チェック == false)
            {
                jp1.損失の金額_上場分_編集チェック = false;
                jp1.損失の金額_上場分_本書き = null;
                jp1.損失の金額_上場分_外書き = null;
            }
        }

        /// <summary>
        /// Null stays null because the lifted comparison is false; zero and negative become null,
        /// and positive values pass unchanged.
        /// </summary>
        private decimal? Get繰越控除後の所得金額_一般株式等(decimal? 所得金額)
        {
            if (所得金額 <= decimal.Zero)
            {
                return null;
            }
            return 所得金額;
        }

        private decimal? Get繰越控除後の所得金額_上場株式等(decimal? 所得金額, decimal? 損失の金額)
        {
            // Null and non-positive income both give null here, so Sub is only reached with
            // positive income.
            if ((所得金額 ?? 0M) <= decimal.Zero)
            {
                return null;
            }
            return Sub(所得金額, 損失の金額);
        }
        #endregion
    }

    #region Null入力値のHelperメソッド
    public static class NullableDecimalExtention
    {
        /// <summary>
        /// Nullの場合もしくは0の場合true
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public static bool IsNullOrZero(this decimal? target)
        {
            // Null is folded to 0 so a single comparison covers both cases.
            return (target ?? 0M) == 0M;
        }
    }
    #endregion
}
