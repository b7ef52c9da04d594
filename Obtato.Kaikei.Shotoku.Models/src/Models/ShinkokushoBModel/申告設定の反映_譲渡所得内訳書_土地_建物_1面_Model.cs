/*
 * Copies identification details into the first page of every land-and-building unit in
 * data.TochiTate. The year label is derived from kessanData.年度, the furigana and address come from
 * data.Page1, and name, occupation, home phone and tax accountant details come from the basic
 * return information. Existing values are overwritten on every run, and an empty TochiTate changes
 * nothing.
 */
using DataModel = Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Utilities;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 申告設定を譲渡所得内訳書 土地・建物(1面)へ反映するModel
    /// </summary>
    public class 申告設定の反映_譲渡所得内訳書_土地_建物_1面_Model : ShinkokushoBSumUpModelBase
    {
        /// <summary>
        /// 集計を行います。
        /// </summary>
        /// <param name="data">出力データ</param>
        /// <param name="kessanData">外部データ</param>
        /// <returns>集計結果</returns>
        public override SumupResult SumUp(DataModel.申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            // Fetched once before the loop, so every unit receives the same values.
            var 申告書基本情報 = kessanData.Get申告書基本情報();

            foreach (DataModel.申告所BTochiTate unit in data.TochiTate)
            {
                var page = unit.TochiTatePage1;

                page.年分 = DateUtility.SeirekiNendoToNenbun(kessanData.年度);
                page.フリガナ.Value = data.Page1.フリガナ.Value;
                page.氏名.Value = 申告書基本情報.氏名;
                page.職業.Value = 申告書基本情報.職業;

                page.電話番号_市外局番.Value = 申告書基本情報.電話番号_自宅_市外局番;
                page.電話番号_市内局番.Value = 申告書基本情報.電話番号_自宅_市内局番;
                page.電話番号_加入者番号.Value = 申告書基本情報.電話番号_自宅_加入者番号;

                page.税理士_氏名.Value = 申告書基本情報.税理士_氏名;
                page.税理士_市外局番.Value = 申告書基本情報.税理士_電話番号_市外局番;
                page.税理士_市内局番.Value = 申告書基本情報.税理士_電話番号_市内局番;
                page.税理士_加入者番号.Value = 申告書基本情報.税理士_電話番号_加入者番号;

                // Both address lines come from the office-location fields of 納税地 on Page1, not
                // from 申告書基本情報.
                page.住所_上段.Value = data.Page1.納税地.事務所所在地_上段.Value;
                page.住所_下段.Value = data.Page1.納税地.事務所所在地_下段.Value;
            }

            return SumupResult.NoError;
        }
    }
}
