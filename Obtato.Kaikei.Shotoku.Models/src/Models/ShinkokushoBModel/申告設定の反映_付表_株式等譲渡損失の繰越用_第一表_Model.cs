/*
 * Copies header details onto the first schedule page. It takes the tax-place kind, the office
 * address lines and the furigana from page 1, the name from the return's basic information, and
 * the year converted from kessanData.年度 by DateUtility. The casts require data to be a 申告書B at run
 * time.
 */
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Utilities;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 付表・株式等譲渡損失の繰越用_第一表の申告設定の反映
    ///</summary>
    public class 申告設定の反映_付表_株式等譲渡損失の繰越用_第一表_Model : ShinkokushoBSumUpModelBase
    {
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            #region 実際の処理はこちらに記述する
            申告書基本情報 kihon = kessanData.Get申告書基本情報();
            var fuhyo1 = data.FuhyoPage1;
            fuhyo1.納税地.種別 = ((申告書B)data).Page1.納税地.種別;
            fuhyo1.納税地.事務所所在地_上段.Value = ((申告書B)data).Page1.納税地.事務所所在地_上段.Value;
            fuhyo1.納税地.事務所所在地_下段.Value = ((申告書B)data).Page1.納税地.事務所所在地_下段.Value;
            fuhyo1.年分 = DateUtility.SeirekiNendoToNenbun(kessanData.年度);
            fuhyo1.フリガナ.Value = ((申告書B)data).Page1.フリガナ.Value;
            fuhyo1.氏名.Value = kihon.氏名;
            #endregion

            return SumupResult.NoError;
        }
    }
}
