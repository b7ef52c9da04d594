/*
 * Copies identifying data onto page three. The year comes from the fiscal year setting. The trade
 * name, name and business number come from the return's basic information. The kana reading and
 * the address come from page one, so page one must already hold them when this runs.
 */
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Utilities;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 申告設定の反映(第三表)用の集計処理
    /// </summary>
    public class 申告設定の反映_第三表_Model : ShinkokushoBSumUpModelBase
    {

        #region ShinkokushoBSumUpModelBase メンバ

        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            申告書基本情報 join = kessanData.Get申告書基本情報();
            申告書BShinkoku3 dataBShinkoku3 = data.Shinkoku3;
            申告書BPage1 dataBPage1 = data.Page1;

            dataBShinkoku3.年分 = DateUtility.SeirekiNendoToNenbun(kessanData.年度);
            // These lines assign .Value on the existing 屋号, フリガナ and 氏名 objects, so those objects
            // must already exist on both pages.
            dataBShinkoku3.屋号.Value = join.屋号;
            dataBShinkoku3.フリガナ.Value = data.Page1.フリガナ.Value;
            dataBShinkoku3.氏名.Value = join.氏名;
            dataBShinkoku3.事業主番号 = join.事業主番号;
            dataBShinkoku3.住所_上段 = dataBPage1.住所_上段;
            dataBShinkoku3.住所_下段 = dataBPage1.住所_下段;

            return SumupResult.NoError;
        }

        #endregion
    }
}
