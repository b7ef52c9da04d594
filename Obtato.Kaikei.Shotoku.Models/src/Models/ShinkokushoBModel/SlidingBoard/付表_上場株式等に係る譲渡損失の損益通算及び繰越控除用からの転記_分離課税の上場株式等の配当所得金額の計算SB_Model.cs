/*
 * Copies totals from the first page of the listed-stock loss appendix into the sliding board's
 * dividend block. This happens only when that appendix is selected and the block's transfer flag
 * is on.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel.SlidingBoard
{
    /// <summary>
    /// 付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用から転記[分離課税の上場株式等の配当所得金額の計算]
    /// </summary>
    public class 付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用からの転記_分離課税の上場株式等の配当所得金額の計算SB_Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            var dst = ((申告書B)data).申告書B_スライディングボード.分離課税の上場株式等の配当所得金額の計算;
            // This runs before the early return, so the check state is set from the form selection
            // even when nothing is copied.
            new EditShowCheck(dst, "確定申告書付表から転記", "確定申告書付表から転記_有効チェック")
            {
                ShowCheck = kessanData.帳票選択.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用,
            };
            if (!kessanData.帳票選択.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用 || !dst.確定申告書付表から転記)
            {
                return SumupResult.NoError;
            }
            var src = data.FuhyoPage1;
            // 差引金額 is left untouched; only the location text and three amounts are replaced.
            dst.所得の生ずる場所 = "付表のとおり";
            dst.収入金額 = src.配当等の収入金額税込み合計額;
            dst.必要経費等 = src.負債の利子合計額;
            dst.所得金額 = src.本年分の損益通算後の分離課税配当所得金額;
            return SumupResult.NoError;
        }
    }
}
