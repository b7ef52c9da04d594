/*
 * Builds a 本年分から差し引く繰越損失額 from the declaration and external data. It subtracts both of its loss
 * figures from the incoming amount, then runs the shared Page3TuusanCommon calculation on the
 * result.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    ///  所得金額_分離課税_株式等の譲渡_未公開分_上場分_合算明細ページ３Model
    /// </summary>
    public class Page3Tuusan_所得金額_分離課税_株式等の譲渡_未公開分_上場分_合算 : Page3TuusanCommon
    {
        protected 申告書B_V2_0 _data;
        protected 外部データ_Model_Base _kessanData;

        public Page3Tuusan_所得金額_分離課税_株式等の譲渡_未公開分_上場分_合算(申告書B_V2_0 data, 外部データ_Model_Base kessanData) 
        {
            _data = data;
            _kessanData = kessanData;
        }

        public override void Calculate(IPage3TuusanCommon prev, decimal? amount)
        {
            // A new instance is made on each call, so its figures reflect the data as it stands at
            // calculation time.
            var _load = new 本年分から差し引く繰越損失額(_data, _kessanData);

            amount = ShinkokushoBSumUpModelBase.Sub(amount, _load.本年分の62から差し引く繰越損失額);
            amount = ShinkokushoBSumUpModelBase.Sub(amount, _load.本年分の63から差し引く繰越損失額);

            base.Calculate(prev, amount);
        }
    }
}
