/*
 * SumUp checks the form selection for the stock transfer income calculation statement and returns
 * SumupResult.NoError whether or not it is selected.
 */
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 未使用帳票データクリア_株式等の譲渡所得等の計算明細書_Modelクラス
    /// </summary>
    public class 未使用帳票データクリア_株式等の譲渡所得等の計算明細書_Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 計算処理
        /// </summary>
        /// <param name="data">申告書Bデータ</param>
        /// <param name="kessanData">外部データクラス</param>
        /// <returns>計算結果</returns>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // 帳票選択が必要
            if (kessanData.帳票選択.株式等に係る譲渡所得等の金額の計算明細書) return SumupResult.NoError;

            // This line is reached only when the statement is not selected.
            return SumupResult.NoError;
        }
    }
}
