/*
 * Fills page 2 of the carried-forward loss attachment (FuhyoPage2) with generated dummy values.
 * Each detail row gets amounts from DummyMaxDecimal. Each 外書き amount is turned into its bracket
 * text through Get国外転出課税制度括弧付き金額 with MinusSignType.TopBracket, and its presence flag is forced to
 * true. The page-level totals and the dividend income figure are then filled the same way after
 * the row loop.
 */
using System;
using Obtato.App.Kaikei.Plugin.VelleVex;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 付表_株式等譲渡損失の繰越用_第二表のデータです。
    /// </summary>
    [Serializable]
    public class 付表_株式等譲渡損失の繰越用_第二表_DummyDBImage : DummyDataGenerator
    {
        #region 申告書B

        /// <summary>
        /// 申告書Bのデータを取得します。
        /// </summary>
        public void Get申告書B(申告書B_V2_0 data)
        {
            // Every write below goes through this AsV20 view of page 2, so the loop covers
            // whatever rows 明細_V2_0 already holds; nothing is added or removed.
            var objD = data.FuhyoPage2.AsV20();
            for (int i = 0; i < objD.明細_V2_0.Count; i++)
            {
                objD.明細_V2_0[i].譲渡損失の生じた年分 = DummyMaxDecimal(2);
                objD.明細_V2_0[i].前年から繰り越された上場株式等に係る譲渡損失の金額 = DummyMaxDecimal(12);
                objD.明細_V2_0[i].前年から繰り越された上場株式等に係る譲渡損失の金額_外書き = DummyMaxDecimal(12);
                // The bracket text is built from the 外書き amount assigned on the line above.
                // Because of that, the amount must be set first, or the text would be formatted
                // from the previous value.
                objD.明細_V2_0[i].前年から繰り越された上場株式等に係る譲渡損失の金額_外書き括弧付き文字
                    = ShinkokushoBSumUpModelBase.Get国外転出課税制度括弧付き金額(
                    objD.明細_V2_0[i].前年から繰り越された上場株式等に係る譲渡損失の金額_外書き,
                    MinusSignType.TopBracket, false);
                // The flag is set to true unconditionally here. In the real model, Get外書き sets it
                // only when the formatted text is non-empty.
                objD.明細_V2_0[i].前年から繰り越された上場株式等に係る譲渡損失の金額_外書きの有無 = true;
                objD.明細_V2_0[i].株式等に係る譲渡所得等の金額から差し引く部分 = DummyMaxDecimal(12);
                objD.明細_V2_0[i].株式等に係る譲渡所得等の金額から差し引く部分_外書き = DummyMaxDecimal(12);
                objD.明細_V2_0[i].株式等に係る譲渡所得等の金額から差し引く部分_外書き括弧付き文字
                    = ShinkokushoBSumUpModelBase.Get国外転出課税制度括弧付き金額(
                    objD.明細_V2_0[i].株式等に係る譲渡所得等の金額から差し引く部分_外書き,
                    MinusSignType.TopBracket, false);
                objD.明細_V2_0[i].株式等に係る譲渡所得等の金額から差し引く部分_外書きの有無 = true;
                objD.明細_V2_0[i].分離課税所得金額から差し引く部分 = DummyMaxDecimal(12);
                objD.明細_V2_0[i].分離課税所得金額から差し引く部分_外書き = DummyMaxDecimal(12);
                objD.明細_V2_0[i].分離課税所得金額から差し引く部分_外書き括弧付き文字
                    = ShinkokushoBSumUpModelBase.Get国外転出課税制度括弧付き金額(
                    objD.明細_V2_0[i].分離課税所得金額から差し引く部分_外書き,
                    MinusSignType.TopBracket, false);
                objD.明細_V2_0[i].分離課税所得金額から差し引く部分_外書きの有無 = true;

                // Row 0 is left without the 本年度で差し引くことのできなかった column. This mirrors the real model,
                // whose Skip(1) loops never compute that column for the first KurikoshiNenbun row.
                if (i != 0)
                {
                    objD.明細_V2_0[i].本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額 = DummyMaxDecimal(12);
                    objD.明細_V2_0[i].本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書き
                        = DummyMaxDecimal(12);
                    objD.明細_V2_0[i].本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書き括弧付き文字
                        = ShinkokushoBSumUpModelBase.Get国外転出課税制度括弧付き金額(
                        objD.明細_V2_0[i].本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書き, MinusSignType.TopBracket, false);
                    objD.明細_V2_0[i].本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_外書きの有無 = true;
                }
            }
            // The totals pass argument 13 to DummyMaxDecimal, while the per-row amounts above pass
            // 12.
            objD.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額 = DummyMaxDecimal(13);
            objD.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き = DummyMaxDecimal(13);
            objD.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き括弧付き文字
                = ShinkokushoBSumUpModelBase.Get国外転出課税制度括弧付き金額(objD.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き,
                MinusSignType.TopBracket, false);
            objD.本年分で株式等に係る譲渡所得等の金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書きの有無 = true;
            objD.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額 = DummyMaxDecimal(13);
            objD.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き = DummyMaxDecimal(13);
            objD.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き括弧付き文字
                = ShinkokushoBSumUpModelBase.Get国外転出課税制度括弧付き金額(
                objD.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書き,
                MinusSignType.TopBracket, false);
            objD.本年分で分離課税配当所得金額から差し引く上場株式等に係る譲渡損失の金額の合計額_外書きの有無 = true;
            // The carried-forward amount and its 外書き pass argument 15, unlike the other totals,
            // which pass 13.
            objD.翌年以後に繰り越される上場株式等に係る譲渡損失の金額 = DummyMaxDecimal(15);
            objD.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書き = DummyMaxDecimal(15);
            objD.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書き括弧付き文字
                = ShinkokushoBSumUpModelBase.Get国外転出課税制度括弧付き金額(objD.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書き,
                MinusSignType.TopBracket, false);
            objD.翌年以後に繰り越される上場株式等に係る譲渡損失の金額_外書きの有無 = true;
            objD.本年分の分離課税配当所得金額 = DummyMaxDecimal(13);
            objD.本年分の分離課税配当所得金額_外書き = DummyMaxDecimal(13);
            objD.本年分の分離課税配当所得金額_外書き括弧付き文字
                = ShinkokushoBSumUpModelBase.Get国外転出課税制度括弧付き金額(objD.本年分の分離課税配当所得金額_外書き,
                MinusSignType.TopBracket, false);
            objD.本年分の分離課税配当所得金額_外書きの有無 = true;
        }

        #endregion
    }
}
