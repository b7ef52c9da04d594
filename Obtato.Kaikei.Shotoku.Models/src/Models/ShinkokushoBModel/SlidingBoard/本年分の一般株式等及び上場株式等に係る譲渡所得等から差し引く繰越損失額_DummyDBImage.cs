/*
 * Fills the V4.0 carryover-loss section of the sliding board, reached through AsV40, with
 * placeholder data. Both loss lines and their total receive DummyMaxDecimal(9), and both lines'
 * edit and show check flags are set to false.
 */
using System;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.SlidingBoard
{
    [Serializable]
    public class 本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額_DummyDBImage : DummyDataGenerator
    {
        public void Get申告書B(ref 申告書B data)
        {
            var filed = data.申告書B_スライディングボード.AsV40().本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額;
            filed.一般株式等に係る譲渡所得等から差し引く繰越損失額 = DummyMaxDecimal(9);
            filed.一般株式等に係る譲渡所得等から差し引く繰越損失額_編集チェック = false;
            filed.一般株式等に係る譲渡所得等から差し引く繰越損失額_編集チェック_表示チェック = false;
            filed.上場株式等に係る譲渡所得等から差し引く繰越損失額 = DummyMaxDecimal(9);
            filed.上場株式等に係る譲渡所得等から差し引く繰越損失額_編集チェック = false;
            filed.上場株式等に係る譲渡所得等から差し引く繰越損失額_編集チェック_表示チェック = false;
            filed.合計 = DummyMaxDecimal(9);
        }
    }
}
