/*
 * Fills the second page of every land-and-building unit with filler data from the
 * DummyDataGenerator helpers. Strings and decimals are sized by their arguments, each checkbox
 * gets DummyBoolean, and every date field gets one fixed DateTime. The repeating co-owner and
 * receipt rows are filled up to their _totalDigits bounds. Fields that exist only in certain page
 * versions are set through AsV20 and AsV130 when those return a page.
 */
using System;
using Obtato.CommonApp.Print.Xps;
using Obtato.Kaikei.Shotoku.Data;
using DataModel = Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    #pragma warning disable 1591

    #region 譲渡所得内訳書 土地・建物(2面) Ver.2.0
    [Serializable()]
    public class 譲渡所得内訳書_土地_建物_2面_DummyDBImage: DummyDataGenerator
    {
        /// <summary>
        /// 譲渡所得内訳書 土地・建物(2面)_申告書B
        /// </summary>
        public void Get申告書B(DataModel.申告書B_V2_0 data)
        {
            // One value is shared by the contract date, the handover date, every receipt row and
            // the residence period, so all of these dates come out identical.
            var date = new DateTime(2018, 12, 31, 23, 59, 59);

            foreach (DataModel.申告所BTochiTate unit in data.TochiTate)
            {
                var page = unit.TochiTatePage2;
                page.所在地_所在地番 = DummyMaxFullString(40);
                page.所在地_住居表示.Value = DummyMaxFullString(40);
                page.土地_宅地 = DummyBoolean();
                page.土地_田 = DummyBoolean();
                page.土地_山林 = DummyBoolean();
                page.土地_畑 = DummyBoolean();
                page.土地_雑種地 = DummyBoolean();
                page.土地_借地権 = DummyBoolean();
                page.土地_その他_チェック = DummyBoolean();
                page.土地_その他_名称 = DummyMaxFullString(8);
                page.建物_居宅 = DummyBoolean(); 
                page.建物_マンション = DummyBoolean();
                page.建物_店舗 = DummyBoolean();
                page.建物_事務所 = DummyBoolean();
                page.建物_その他_チェック = DummyBoolean();
                page.建物_その他_名称 = DummyMaxFullString(20);
                page.建物_面積 = DummyMaxDecimal(4, 2);
                page.利用状況_選択項目1 = DummyBoolean();
                page.利用状況_選択項目2 = DummyBoolean();
                page.利用状況_選択項目3 = DummyBoolean();
                page.利用状況_選択項目4 = DummyBoolean();
                page.利用状況_選択項目5 = DummyBoolean();
                page.利用状況_その他_名称 = DummyMaxFullString(15);
                page.売買契約日 = date;
                page.引き渡した日  = date;
                page.あなたの持分_土地_上段 = DummyMaxDecimal(7); 
                page.あなたの持分_土地_下段 = DummyMaxDecimal(7);
                page.あなたの持分_建物_上段 = DummyMaxDecimal(7); 
                page.あなたの持分_建物_下段 = DummyMaxDecimal(7);
                // Iterates 共有者_totalDigits rows, so the 共有者 collection must hold at least that
                // many entries for the indexer.
                for (int 共有者 = 0; 共有者 < page.共有者_totalDigits; 共有者++)
                {
                    page.共有者[共有者].共有者の住所_氏名_住所_上段.Value = DummyMaxFullString(20); 
                    page.共有者[共有者].共有者の住所_氏名_住所_下段.Value = DummyMaxFullString(20);
                    page.共有者[共有者].共有者の住所_氏名_氏名.Value = DummyMaxFullString(20);
                    page.共有者[共有者].共有者の持分_土地_上段 = DummyMaxDecimal(7);
                    page.共有者[共有者].共有者の持分_土地_下段 = DummyMaxDecimal(7);
                    page.共有者[共有者].共有者の持分_建物_上段 = DummyMaxDecimal(7);
                    page.共有者[共有者].共有者の持分_建物_下段 = DummyMaxDecimal(7);
                }
                page.買主_住所_上段.Value = DummyMaxFullString(20); 
                page.買主_住所_下段.Value = DummyMaxFullString(20); 
                page.買主_氏名.Value = DummyMaxFullString(20); 
                page.買主_職業.Value = DummyMaxFullString(20); 
                // The price is filled twice: 譲渡価額_上段 as full-width text and 譲渡価額 as a separate
                // decimal amount.
                page.譲渡価額_上段 = DummyMaxFullString(30); 
                page.譲渡価額 = DummyMaxDecimal(9);
                // Receipt rows reuse the fixed date and are bounded by 受領状況_totalDigits rather
                // than by the collection's Count.
                for (int 受領状況行数 = 0; 受領状況行数 < page.受領状況_totalDigits; 受領状況行数++)
                {
                    page.受領状況[受領状況行数].年月日 = date;
                    page.受領状況[受領状況行数].代金または未収金 = DummyMaxDecimal(9);
                    page.受領状況[受領状況行数].代金または未収金_上段 = DummyMaxFullString(20);
                }
                page.お売りになった理由_買主から頼まれたため = DummyBoolean();
                page.お売りになった理由_他の資産を購入するため = DummyBoolean();
                page.お売りになった理由_事業資金を捻出するため = DummyBoolean();
                page.お売りになった理由_借入金を返済するため = DummyBoolean();
                page.お売りになった理由_その他_チェック = DummyBoolean();
                page.お売りになった理由_その他_理由 = DummyMaxFullString(20);
                // When AsV20 or AsV130 returns null, the residence period or the text land-area
                // fields are skipped and keep their previous values.
                var v20 = page.AsV20();
                if (v20 != null)
                {
                    v20.居住期間_自 = date; 
                    v20.居住期間_至 = date;
                }
                var v130 = page.AsV130();
                if (v130 != null)
                {
                    v130.土地_実測_文字列 = DummyMaxFullString(30); 
                    v130.土地_公簿等_文字列 = DummyMaxFullString(30); 
                }
            }
        }


    }
    #endregion

    #pragma warning restore 1591
}
