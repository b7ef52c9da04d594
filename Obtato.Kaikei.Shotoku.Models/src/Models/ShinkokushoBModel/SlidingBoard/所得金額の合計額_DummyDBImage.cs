/*
 * Populates the 所得金額の合計額 section of the sliding board on a 申告書B with placeholder data. The section
 * object is fetched once from data and its fields are assigned in place. Each amount field
 * receives DummyMaxDecimal(9), and each edit or show check flag is set to false.
 */
using System;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.SlidingBoard
{
    [Serializable]
    public class 所得金額の合計額_DummyDBImage : DummyDataGenerator
    {
        public void Get申告書B(ref 申告書B data)
        {
            var filed = data.申告書B_スライディングボード.所得金額の合計額;
            filed._55_の金額 = DummyMaxDecimal(9);
            filed._57_の金額 = DummyMaxDecimal(9);
            filed._62_の金額 = DummyMaxDecimal(9);
            filed._63_の金額 = DummyMaxDecimal(9);
            filed._64_の金額 = DummyMaxDecimal(9);
            filed._65_の金額 = DummyMaxDecimal(9);
            filed._66_の金額 = DummyMaxDecimal(9);
            filed.AからG合計 = DummyMaxDecimal(9);
            filed.CとDから差し引く前年以前から繰越された株式等に係る譲渡損失 = DummyMaxDecimal(9);
            // Only the C/D and E carryover lines have edit and show check flags. The F futures
            // line has none, so it gets only an amount.
            filed.CとDから差し引く前年以前から繰越された株式等に係る譲渡損失_編集チェック = false;
            filed.CとDから差し引く前年以前から繰越された株式等に係る譲渡損失_編集チェック_表示チェック = false;
            filed.Eから差し引く前年以前から繰越された上場株式等に係る譲渡損失 = DummyMaxDecimal(9);
            filed.Eから差し引く前年以前から繰越された上場株式等に係る譲渡損失_編集チェック = false;
            filed.Eから差し引く前年以前から繰越された上場株式等に係る譲渡損失_編集チェック_表示チェック = false;
            filed.Fから差し引く前年以前から繰越された先物取引に係る譲渡損失 = DummyMaxDecimal(9);
            filed.HからI_L間までの項目をすべて引いた値 = DummyMaxDecimal(9);
            filed.本年分で差し引く損失額の合計額 = DummyMaxDecimal(9);
        }
    }
}
