/*
 * Brings this year's futures income onto the carry-forward schedule from the futures income
 * statement. When that statement is not selected, the field is hidden. Otherwise the field is
 * shown and, unless the user has edited it, overwritten with the statement's 所得金額.本書き合計, so a
 * hand-entered value survives recalculation.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 付表・先物取引に係る繰越損失用の計算明細書からの転記
    /// </summary>
    public class 計算明細書からの転記_付表_先物取引に係る繰越損失用_Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            本年分の先物取引に係る雑所得等の金額の転記(data, kessanData);

            return SumupResult.NoError;
        }

        private void 本年分の先物取引に係る雑所得等の金額の転記(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            var sakimonoMeisai = data.AsV100().SakimonoMeisai;
            var sakimonoFuhyo = data.AsV100().SakimonoFuhyo;
            if (kessanData.帳票選択.先物取引に係る雑所得等の金額の計算明細書 == false)
            {
                sakimonoFuhyo.本年分の先物取引に係る雑所得等の金額_編集チェック_表示チェック = false;
            }
            else {
                sakimonoFuhyo.本年分の先物取引に係る雑所得等の金額_編集チェック_表示チェック = true;
                if (sakimonoFuhyo.本年分の先物取引に係る雑所得等の金額_編集チェック == false)
                {
                    sakimonoFuhyo.本年分の先物取引に係る雑所得等の金額 = sakimonoMeisai.所得金額.本書き合計;
                }
            }
        }

    }
}
