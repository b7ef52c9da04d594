/*
 * Fills the separate futures-income block from the futures appendix, the futures calculation
 * statement, or both. It runs when either form is selected and the block's 転記 flag is set, and
 * which form selection applies decides where each amount comes from. The second class sets the
 * block's four amounts through DummyMaxDecimal and clears 転記.
 */
using System;

using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.Data;
using System.ServiceModel;
using System.Collections.Concurrent;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.SlidingBoard
{
    /// <summary>
    /// 転記
    /// 付表_先物取引に係る繰越損失用、先物取引に係る雑所得等の金額の計算明細書
    /// </summary>
    public class 先物取引_付表_計算明細書からの転記_分離課税の先物取引の所得等金額の計算SB_Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            分離課税の先物取引の所得等金額の計算 item = ((申告書B)data).AsV100().分離課税の先物取引の所得等金額の計算;
            if ((kessanData.帳票選択.確定申告書付表_先物取引に係る繰越損失用 || kessanData.帳票選択.先物取引に係る雑所得等の金額の計算明細書) && item.転記)
            {
                申告書BSakimonoMeisai sakimonoMeisai = ((申告書B)data).AsV100().SakimonoMeisai;

                if (kessanData.帳票選択.確定申告書付表_先物取引に係る繰越損失用)
                {
                    // When only the appendix is selected, 収入金額 keeps whatever value it already
                    // held. 必要経費等 below is then derived from that value.
                    if (kessanData.帳票選択.先物取引に係る雑所得等の金額の計算明細書)
                    {
                        item.収入金額 = sakimonoMeisai.総収入金額_計.本書き合計;
                    }
                    item.差引金額 = ((申告書B)data).AsV100().SakimonoFuhyo.本年分の先物取引に係る雑所得等の金額;
                    // Expenses are not read from either form here. They are computed by Sub from
                    // the income and the appendix's 差引金額.
                    item.必要経費等 = Sub(item.収入金額, item.差引金額);
                }
                else if (kessanData.帳票選択.先物取引に係る雑所得等の金額の計算明細書)
                {
                    item.収入金額 = sakimonoMeisai.総収入金額_計.本書き合計;
                    item.必要経費等 = sakimonoMeisai.必要経費等_計.本書き合計;
                    item.差引金額 = sakimonoMeisai.所得金額.本書き合計;
                }
                // This runs after either branch; the outer condition ensures that one of them ran.
                item.所得金額 = ZeroIfMinus(item.差引金額);
            }
            return SumupResult.NoError;
        }
    }

    [Serializable]
    public class 分離課税の先物取引の所得等金額の計算_DummyDBImage : DummyDataGenerator
    {
        public void Get申告書B(申告書B data)
        {
            分離課税の先物取引の所得等金額の計算 item = data.AsV100().分離課税の先物取引の所得等金額の計算;
            item.収入金額 = DummyMaxDecimal(13);
            item.必要経費等 = DummyMaxDecimal(14);
            item.差引金額 = DummyMaxDecimal(15);
            item.所得金額 = DummyMaxDecimal(13);
            item.転記 = false;
        }
    }
}
