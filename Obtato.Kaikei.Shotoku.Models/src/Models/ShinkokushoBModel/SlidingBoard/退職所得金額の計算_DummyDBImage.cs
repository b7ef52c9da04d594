/*
 * Fills the retirement-income block through the dummy helpers. It first sets the three shared
 * amounts through the 通算あり所得金額のSBデータ定義 cast, then the block's own amounts and location. Further
 * field groups are set when the instance is of a versioned type.
 */
using System;
using System.ServiceModel;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.SlidingBoard
{
    [Serializable]
    public class 退職所得金額の計算_DummyDBImage : DummyDataGenerator
    {
        public void Get申告書B(申告書B data)
        {
            退職所得金額の計算 item = data.申告書B_スライディングボード.退職所得金額の計算;
            ((通算あり所得金額のSBデータ定義)item).収入金額 = DummyMaxDecimal(9);
            ((通算あり所得金額のSBデータ定義)item).所得金額_通算前 = DummyMaxDecimal(9);
            ((通算あり所得金額のSBデータ定義)item).所得金額_通算後 = DummyMaxDecimal(9);
            item.差引金額 = DummyMaxDecimal(9);
            item.退職所得控除額 = DummyMaxDecimal(9);
            item.所得の生ずる場所 = DummyMaxFullString(40);
            // The 特定役員 fields are reached through AsV40 only for a 退職所得金額の計算_V4_0 instance. Both
            // category flags are set to true.
            if (item is 退職所得金額の計算_V4_0)
            {
                var item_V4_0 = item.AsV40();
                item_V4_0.差引金額_特定役員 = DummyMaxDecimal(9);
                item_V4_0.収入金額_特定役員 = DummyMaxDecimal(9);
                item_V4_0.所得の生ずる場所_特定役員 = DummyMaxFullString(40);
                item_V4_0.特定役員分退職所得控除額_特定役員 = DummyMaxDecimal(9);
                item_V4_0.区分_一般 = true;
                item_V4_0.区分_特定役員 = true;
                item_V4_0.差引金額_合計 = DummyMaxDecimal(9);
                item_V4_0.収入金額_合計 = DummyMaxDecimal(9);
                item_V4_0.退職所得控除額_合計 = DummyMaxDecimal(9);
                item_V4_0.通算前所得_一般 = DummyMaxDecimal(9);
                item_V4_0.通算前所得_特定役員 = DummyMaxDecimal(9);
            }
            // This is tested independently of the check above, so an instance matching both types
            // gets both groups of fields.
            if (item is 退職所得金額の計算_V11)
            {
                var item_V11 = item.AsV110();
                item_V11.退職所得控除額_短期 = DummyMaxDecimal(9);
                item_V11.所得の生ずる場所_短期 = DummyMaxFullString(40);
                item_V11.収入金額_短期 = DummyMaxDecimal(9);
                item_V11.差引金額_短期 = DummyMaxDecimal(9);
                item_V11.通算前所得_短期 = DummyMaxDecimal(9);
                item_V11.区分_短期 = true;
            }
        }
    }
}
