/*
 * Deducts the futures-trading carried-forward loss recorded on the third-form data from the
 * incoming amount, then passes the result and the previous page to the shared Page3TuusanCommon
 * calculation.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 所得金額_分離課税_先物取引分ページ３Model
    /// </summary>
    public class Page3Tuusan_所得金額_分離課税_先物取引 : Page3TuusanCommon
    {
        protected 申告書B_V2_0 _data;
        protected 外部データ_Model_Base _kessanData;

        public Page3Tuusan_所得金額_分離課税_先物取引(申告書B_V2_0 data, 外部データ_Model_Base kessanData) 
        {
            _data = data;
            _kessanData = kessanData;
        }

        public override void Calculate(IPage3TuusanCommon prev, decimal? amount)
        {
            var data_shinkoku = _data.Shinkoku3;
            
            // Subtracting here, ahead of base.Calculate, means the carry-over is reflected in
            // whatever the common logic produces.
            amount = ShinkokushoBSumUpModelBase.Sub(amount, data_shinkoku.その他_先物取引_本年分のから差し引く繰越損失額);

            base.Calculate(prev, amount);
        }
    }
}
