/*
 * Sets each field of the sliding-board dividend block through DummyMaxFullString and
 * DummyMaxDecimal with a size argument per field. It fixes 区分 to 配当 and clears both
 * appendix-transfer flags.
 */
using System;
using System.ServiceModel;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.SlidingBoard
{
    [Serializable]
    public class 分離課税の上場株式等の配当所得金額の計算_DummyDBImage : DummyDataGenerator
    {
        public void Get申告書B(申告書B data)
        {
            分離課税の上場株式等の配当所得金額の計算 item = data.申告書B_スライディングボード.分離課税の上場株式等の配当所得金額の計算;
            item.区分 = 分離課税の上場株式等の配当所得金額の計算区分.配当;
            item.区分等 = DummyMaxFullString(6);
            item.所得の生ずる場所 = DummyMaxFullString(40);
            item.収入金額 = DummyMaxDecimal(13);
            item.必要経費等 = DummyMaxDecimal(13);
            item.差引金額 = DummyMaxDecimal(14);
            item.所得金額 = DummyMaxDecimal(13);
            item.確定申告書付表から転記 = false;
            item.確定申告書付表から転記_有効チェック = false;
        }
    }
}
