/*
 * Copies the declaration settings onto 申告書B and its page one. These are the basic information from
 * 申告書基本情報 and the year, period, 科目体系 and 申告区分 from the external data. Unlike the 決算書 reflection,
 * almost every field here is overwritten without checking a flag; only the 1月1日 address text
 * honours an _編集 flag. The 納税地 種別 and the 電話番号種別 already stored on page one choose which address
 * and phone sources are copied. A private helper sets 種類 from the selected 帳票, and SumUp returns
 * NoError.
 */
using Obtato.Kaikei.Shotoku.Utilities;
namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    using System;
    using global::Obtato.Kaikei.Shotoku.Data;

    ///<summary>
    /// <para>概　　要：設定シートの項目計算を行う小クラス－所得者：申告設定の反映</para>
    ///</summary>
    public class 申告設定の反映_第一表_Model : ShinkokushoBSumUpModelBase
    {
        #region パブリック メソッド
        /// <summary>
        /// <para>概　　要：所得者：申告設定反映第一表から取得したデータ修正を行う小クラス－メソッド</para>
        /// </summary>
        /// <param name="data">申告書Bデータ</param>
        /// <param name="kessanData">決算基本情報</param>
        /// <returns>ShinkokushoBSumUpModelBaseの列挙型</returns>
        public override SumupResult SumUp(申告書B_V2_0 data, 外部データ_Model_Base kessanData)
        {
            //申告書基本情報DBの取得
            申告書基本情報 k = kessanData.Get申告書基本情報();
            //申告Ｂデータの取得
            申告書BPage1 p1 = data.Page1;
            //年分
            data.年分 = DateUtility.SeirekiNendoToNenbun(kessanData.年度);
            data.会計期間_自 = kessanData.期首日;
            data.会計期間_至 = kessanData.期末日;
            data.科目体系 = kessanData.科目体系;
            data.申告区分 = kessanData.申告区分;
            //不動産科目使用
            data.不動産科目使用 = kessanData.Is不動産所得();
            // The 不動産 dialog gets the same flag as the top-level data, so the two stay in step.
            data.申告書B_ダイアログ.不動産所得.不動産科目使用 = data.不動産科目使用;
            data.提出年月日 = k.提出年月日;
            // When 種別 is null, the 事業主 address goes into the 納税地 lines and 住所 is blanked.
            // Otherwise 納税地 gets the 事業所 address and 住所 gets the 事業主 address.
            if (p1.納税地.種別 == null)
            {
                p1.納税地.事務所所在地_上段.Value = k.事業主所在地_01;
                p1.納税地.事務所所在地_下段.Value = k.事業主所在地_02;
                p1.住所_上段.Value = string.Empty;
                p1.住所_下段.Value = string.Empty;
            }
            else
            {
                p1.納税地.事務所所在地_上段.Value = k.事業所所在地_01;
                p1.納税地.事務所所在地_下段.Value = k.事業所所在地_02;
                p1.住所_上段.Value = k.事業主所在地_01;
                p1.住所_下段.Value = k.事業主所在地_02;
            }
            //平成XX年1月1日の住所
            p1.平成XX年1月1日の住所 = DateUtility.DateToNenbun(new DateTime(対応年度.申告書提出年度, 1, 1)).Value;
            if (!p1.平成XX年1月1日の住所_編集)
            {
                // The unedited default is the resource text in the upper line, with the lower line
                // cleared.
                p1.平成XX年1月1日の住所_上段.Value = Properties.Resources.前住所_同上;
                p1.平成XX年1月1日の住所_下段.Value = string.Empty;
            }
            p1.フリガナ.Value = k.フリガナ;
            p1.氏名.Value = k.氏名;
            p1.職業.Value = k.職業;
            p1.屋号.Value = k.屋号;
            // For 勤務先, the 事業所 number is copied only when 科目体系 is 一般; under any other 科目体系 the
            // phone fields keep their previous values. Any type other than 勤務先 or 携帯 falls back to
            // 自宅.
            if (p1.電話番号種別 == 申告書BPage1電話番号種別.勤務先)
            {
                if (kessanData.科目体系 == 申告書B科目体系.一般)
                {
                    p1.電話番号_市外局番.Value = k.電話番号_事業所_市外局番;
                    p1.電話番号_市内局番.Value = k.電話番号_事業所_市内局番;
                    p1.電話番号_加入者番号.Value = k.電話番号_事業所_加入者番号;
                }
            }
            else if (p1.電話番号種別 == 申告書BPage1電話番号種別.携帯)
            {
                p1.電話番号_市外局番.Value = k.電話番号_携帯_市外局番;
                p1.電話番号_市内局番.Value = k.電話番号_携帯_市内局番;
                p1.電話番号_加入者番号.Value = k.電話番号_携帯_加入者番号;
            }
            else
            {
                p1.電話番号_市外局番.Value = k.電話番号_自宅_市外局番;
                p1.電話番号_市内局番.Value = k.電話番号_自宅_市内局番;
                p1.電話番号_加入者番号.Value = k.電話番号_自宅_加入者番号;
            }
            // The 事業主番号 and the 税理士 fields are copied on every call, with no edit flag.
            p1.事業主番号 = k.事業主番号;
            p1.税理士_氏名.Value = k.税理士_氏名;
            p1.税理士_市外局番.Value = k.税理士_電話番号_市外局番;
            p1.税理士_市内局番.Value = k.税理士_電話番号_市内局番;
            p1.税理士_加入者番号.Value = k.税理士_電話番号_加入者番号;
            種類の設定(kessanData, p1);
            return SumupResult.NoError;
        }
        #endregion

        #region プライベート メソッド
        /// <summary>
        /// <para>概　　要：種類の設定を行う小クラス－メソッド</para>
        /// </summary>
        /// <param name="kessanData">決算基本情報</param>
        /// <param name="p1">申告書Bデータ</param>
        private static void 種類の設定(外部データ_Model_Base kessanData, 申告書BPage1 p1)
        {
            // If AsV20 gives null, 種類 is left untouched. When both 第三表 and 第四表 are selected, 第三表
            // wins, and with neither selected 種類 is cleared to null.
            Obtato.Kaikei.Shotoku.Data.申告書BPage1_V2_0 p1v20 = p1.AsV20();
            if (p1v20 != null)
            {
                //第三表の時
                if (kessanData.帳票選択.第三表)
                {
                    p1v20.種類 = 申告書BPage1_V2_0種類.損失;
                }
                //第四表の時
                else if (kessanData.帳票選択.第四表)
                {
                    p1v20.種類 = 申告書BPage1_V2_0種類.分離;
                }
                else
                {
                    p1v20.種類 = null;
                }
            }
        }
        #endregion
    }
}
