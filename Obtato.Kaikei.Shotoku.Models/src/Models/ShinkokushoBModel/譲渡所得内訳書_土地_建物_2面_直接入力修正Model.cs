/*
 * Raises the share fractions on the second page of every land-and-building unit to at least 1, for
 * the taxpayer and for each co-owner row. It also marks every receipt row for output. Values of 1
 * or above are kept, so a share entered as 1/3 stays as it is, while an upper value of 0 becomes
 * 1.
 */
using DataModel = Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 譲渡所得内訳書 土地・建物(2面)直接入力修正Model
    /// </summary>
    public class 譲渡所得内訳書_土地_建物_2面_直接入力修正Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 譲渡所得内訳書 土地・建物(2面)直接入力修正Modelを集計します。
        /// </summary>
        /// <param name="data">出力データ</param>
        /// <param name="kessanData">外部データ</param>
        /// <returns>集計結果</returns>
        public override SumupResult SumUp(DataModel.申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // keta is the floor for both the upper and the lower part of every share, so a lower
            // part entered as 0 is also lifted to 1.
            int keta = 1;
            foreach (DataModel.申告所BTochiTate unit in data.TochiTate)
            {
                var page = unit.TochiTatePage2;

                #region あなたの持分
                if (page.あなたの持分_土地_上段 < keta)
                {
                    page.あなたの持分_土地_上段 = keta;
                }

                if (page.あなたの持分_土地_下段 < keta)
                {
                    page.あなたの持分_土地_下段 = keta;
                }

                if (page.あなたの持分_建物_上段 < keta)
                {
                    page.あなたの持分_建物_上段 = keta;
                }

                if (page.あなたの持分_建物_下段 < keta)
                {
                    page.あなたの持分_建物_下段 = keta;
                }
                #endregion

                // Co-owner rows are bounded by 共有者_totalDigits, while the receipt loop below uses
                // 受領状況.Count.
                for (int 共有者 = 0; 共有者 < page.共有者_totalDigits; 共有者++)
                {
                    #region 共有者の持分
                    if (page.共有者[共有者].共有者の持分_土地_上段 < keta)
                    {
                        page.共有者[共有者].共有者の持分_土地_上段 = keta;
                    }
                    if (page.共有者[共有者].共有者の持分_土地_下段 < keta)
                    {
                        page.共有者[共有者].共有者の持分_土地_下段 = keta;
                    }
                    if (page.共有者[共有者].共有者の持分_建物_上段 < keta)
                    {
                        page.共有者[共有者].共有者の持分_建物_上段 = keta;
                    }
                    if (page.共有者[共有者].共有者の持分_建物_下段 < keta)
                    {
                        page.共有者[共有者].共有者の持分_建物_下段 = keta;
                    }
                    #endregion
                }

                #region 受領状況
                // Every row gets 出力判定フラグ set to true whatever it contains, so empty receipt rows
                // are flagged as well.
                for (int 受領状況行数 = 0; 受領状況行数 < page.受領状況.Count; 受領状況行数++)
                {
                    page.受領状況[受領状況行数].出力判定フラグ = true;
                }
                #endregion
            }

            return SumupResult.NoError;
        }
    }
}
