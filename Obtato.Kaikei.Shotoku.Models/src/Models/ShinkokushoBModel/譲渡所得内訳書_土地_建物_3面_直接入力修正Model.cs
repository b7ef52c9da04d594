/*
 * Clamps the depreciation inputs on the third page of every land-and-building unit. Elapsed years
 * below 1 become 1, and a rate of 1.0 or more becomes 0.999.
 */
using System;
using DataModel = Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 譲渡所得内訳書 土地・建物(3面)直接入力修正Model
    /// </summary>
    public class 譲渡所得内訳書_土地_建物_3面_直接入力修正Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 譲渡所得内訳書 土地・建物(3面)直接入力修正Modelを集計します。
        /// </summary>
        /// <param name="data">出力データ</param>
        /// <param name="kessanData">外部データ</param>
        /// <returns>集計結果</returns>
        public override SumupResult SumUp(DataModel.申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            int keta = 1;
            foreach (DataModel.申告所BTochiTate unit in data.TochiTate)
            {
                var page = unit.TochiTatePage3;
                #region 償却費相当額の計算
                if (page.償却費相当額の計算_経過年数 < keta)
                {
                    page.償却費相当額の計算_経過年数 = keta;
                }
                // Keeps the rate below 1: an entered 1.25 is stored as 0.999, while 0.95 is kept
                // unchanged.
                if (page.償却費相当額の計算_償却率 >= Convert.ToDecimal(1.0))
                {
                    page.償却費相当額の計算_償却率 = Convert.ToDecimal(0.999);
                }
                #endregion
            }

            return SumupResult.NoError;
        }
    }
}
