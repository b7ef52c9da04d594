/*
 * Reduces the incoming amount by the general-shares portion of the carried-forward transfer loss
 * held on the sliding board. The reduced amount then goes to the shared Page3TuusanCommon
 * calculation.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 所得金額_分離課税_株式等の譲渡_未公開分ページ３Model
    /// </summary>
    public class Page3Tuusan_所得金額_分離課税_株式等の譲渡_未公開分 : Page3TuusanCommon
    {
        protected 申告書B_V2_0 _data;
        protected 外部データ_Model_Base _kessanData;

        public Page3Tuusan_所得金額_分離課税_株式等の譲渡_未公開分(申告書B_V2_0 data, 外部データ_Model_Base kessanData) 
        {
            _data = data;
            _kessanData = kessanData;
        }

        public override void Calculate(IPage3TuusanCommon prev, decimal? amount)
        {
            // 一般株式等に係る譲渡所得等から差し引く繰越損失額
            var _loss = _data.申告書B_スライディングボード.AsV40().本年分の一般株式等及び上場株式等に係る譲渡所得等から差し引く繰越損失額;

            // Only the general-shares figure is taken here; the listed-shares figure is used by
            // the listed-shares page model.
            amount = ShinkokushoBSumUpModelBase.Sub(amount, _loss.一般株式等に係る譲渡所得等から差し引く繰越損失額);

            base.Calculate(prev, amount);
        }
    }
}
