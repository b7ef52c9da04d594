/*
 * Fills the 不動産所得用 収支内訳書 of a 所得税申告書 with placeholder values, using the base class's DummyMax
 * helpers so each field gets a value of its stated length. SetDummyData replaces the form and
 * gives it fixed dates. It then adds one Page1 from SetPage1 and one Page2 from SetPage2, and last
 * calls SetSagaku to write the difference fields onto those pages. Repeated rows are filled either
 * through the base class mapping helpers, which pass an index and a source record to a callback,
 * or by loops over the rows the page factories already created.
 */
using System;
using System.Linq;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Utilities;

namespace Obtato.Kaikei.Shotoku.Models.KessanshoModel
{
    /// <summary>
    /// 収支内訳書、不動産所得の金額の計算書のダミーデータを作成するクラス
    /// </summary>
    public class 収支内訳書_不動産所得用_DummyModel : KessanshoDummyModelBase
    {
        /// <summary>
        /// ダミーデータをセットします。
        /// </summary>
        /// <param name="data">データ</param>
        protected override void SetDummyData(ref 所得税申告書 data)
        {
            // A new form object replaces whatever the document held, so earlier form data is
            // dropped before any dummy values are written.
            data.収支内訳書_不動産所得用 = new 収支内訳書_不動産所得用_V4_0();
            
            // The same 23:59:59 timestamp is used for both ends of the business period and for the
            // filing date, so all three dates agree.
            var dtDummyDate = new DateTime(2018, 12, 31, 23, 59, 59);
            data.収支内訳書_不動産所得用.事業期間_自 = dtDummyDate;
            data.収支内訳書_不動産所得用.事業期間_至 = dtDummyDate;
            
            data.収支内訳書_不動産所得用.提出年月日 = dtDummyDate;
            
            // 年分 is derived from the same date through DateUtility rather than set separately, so
            // the year always matches the dates above.
            data.収支内訳書_不動産所得用.年分 = DateUtility.DateToNenbun(dtDummyDate);
            
            data.収支内訳書_不動産所得用.Page1.Add(SetPage1());
            
            data.収支内訳書_不動産所得用.Page2.Add(SetPage2());

            // This must stay after the two Add calls, because SetSagaku reads element 0 of both
            // page lists.
            SetSagaku(ref data);
        }

        /// <summary>
        /// 決算額と差額関連のダミーデータをセットします。
        /// </summary>
        /// <param name="data">データ</param>
        private void SetSagaku(ref 所得税申告書 data)
        {
            // Both records come from index 0, so this method depends on SetDummyData having added
            // the pages first.
            var page1Record = data.収支内訳書_不動産所得用.Page1[0];
            var page2Record = data.収支内訳書_不動産所得用.Page2[0];

            // 1ページ目関連
            page1Record.賃貸料差額 = DummyMaxDecimal(12);
            page1Record.礼金権利金更新料差額 = DummyMaxDecimal(12);
            page1Record.名義変換料その他差額 = DummyMaxDecimal(12);
            page1Record.給料賃金_収支内訳書_6 = DummyMaxDecimal(12);
            page1Record.給料賃金_収支内訳書_6_差額 = DummyMaxDecimal(12);
            
            // 2ページ目関連
            page2Record.固定資産_決算額 = DummyMaxDecimal(12);
            page2Record.固定資産_決算額との差額 = DummyMaxDecimal(12);
            page2Record.借入金利子_計 = DummyMaxDecimal(12);
            page2Record.借入金利子差額 = DummyMaxDecimal(12);
            page2Record.修繕費_収支内訳書_ハ_差額 = DummyMaxDecimal(12);
            page2Record.地代家賃_収支内訳書_9 = DummyMaxDecimal(12);
            page2Record.地代家賃_収支内訳書_9_差額 = DummyMaxDecimal(12);
        }

        /// <summary>
        /// Builds one Page1 from the static factory, then fills its header, contact,
        /// profit-and-loss, income-detail, salary and family-worker fields. It returns the page
        /// without adding it to the form; the caller does that.
        /// </summary>
        private 収支内訳書_不動産所得用Page1 SetPage1()
        {
            var p1Data = 収支内訳書_不動産所得用.CreatePage1(default(JNendo));
            // Address, occupation and name fields use DummyMaxFullString, while the reading, phone
            // parts and 事業主番号 use DummyMaxString; the argument is the length requested for each
            // field.
            p1Data.住所_01.Value = DummyMaxFullString(30);
            p1Data.住所_02.Value = DummyMaxFullString(30);
            p1Data.職業.Value = DummyMaxFullString(20);
            p1Data.フリガナ.Value = DummyMaxString(20);
            p1Data.氏名.Value = DummyMaxFullString(20);
            p1Data.電話番号_自宅_市外局番.Value = DummyMaxString(6);
            p1Data.電話番号_自宅_市内局番.Value = DummyMaxString(4);
            p1Data.電話番号_自宅_加入者番号.Value = DummyMaxString(4);

            p1Data.依頼税理士等_事務所所在地_01.Value = DummyMaxFullString(30);
            p1Data.依頼税理士等_事務所所在地_02.Value = DummyMaxFullString(30);
            p1Data.依頼税理士等_名称.Value = DummyMaxFullString(20);
            p1Data.依頼税理士等_電話番号_市外局番.Value = DummyMaxString(6);
            p1Data.依頼税理士等_電話番号_市内局番.Value = DummyMaxString(4);
            p1Data.依頼税理士等_電話番号_加入者番号.Value = DummyMaxString(4);
            p1Data.事業主番号 = DummyMaxString(8);

            p1Data.損益名称_ニ.Value = DummyMaxFullString(14);

            // Each profit-and-loss amount is set on its own with DummyMaxDecimal(12); none is
            // computed from the others.
            p1Data.損益金額_01 = DummyMaxDecimal(12);
            p1Data.損益金額_02 = DummyMaxDecimal(12);
            p1Data.損益金額_03 = DummyMaxDecimal(12);
            p1Data.損益金額_04 = DummyMaxDecimal(12);
            p1Data.損益金額_05 = DummyMaxDecimal(12);
            p1Data.損益金額_06 = DummyMaxDecimal(12);
            p1Data.損益金額_07 = DummyMaxDecimal(12);
            p1Data.損益金額_08 = DummyMaxDecimal(12);
            p1Data.損益金額_09 = DummyMaxDecimal(12);
            p1Data.損益金額_10 = DummyMaxDecimal(12);
            p1Data.損益金額_イ = DummyMaxDecimal(12);
            p1Data.損益金額_ロ = DummyMaxDecimal(12);
            p1Data.損益金額_ハ = DummyMaxDecimal(12);
            p1Data.損益金額_ニ = DummyMaxDecimal(12);
            p1Data.損益金額_ホ = DummyMaxDecimal(12);
            p1Data.損益金額_11 = DummyMaxDecimal(12);
            p1Data.損益金額_12 = DummyMaxDecimal(12);
            p1Data.損益金額_13 = DummyMaxDecimal(12);
            p1Data.損益金額_14 = DummyMaxDecimal(12);
            p1Data.損益金額_15 = DummyMaxDecimal(12);
            p1Data.損益金額_16 = DummyMaxDecimal(12);

            // The helper receives the current row count and calls back with an index and a source
            // record. The callback copies that record's fields into the existing row at that
            // index, so no rows are created here.
            不動産所得の収支の内訳マッピング(p1Data.不動産所得収入内訳.Count, (index, rec) =>
            {
                p1Data.不動産所得収入内訳[index].貸家貸地等の別.Value = rec.貸家貸地等の別;
                p1Data.不動産所得収入内訳[index].用途.Value = rec.用途;
                p1Data.不動産所得収入内訳[index].所在地.Value = rec.所在地;
                p1Data.不動産所得収入内訳[index].住所.Value = rec.住所;
                p1Data.不動産所得収入内訳[index].氏名.Value = rec.氏名;
                p1Data.不動産所得収入内訳[index].契約期間_自 = rec.契約期間_自;
                p1Data.不動産所得収入内訳[index].契約期間_至 = rec.契約期間_至;
                p1Data.不動産所得収入内訳[index].面積 = rec.面積;
                p1Data.不動産所得収入内訳[index].月額 = rec.月額;
                p1Data.不動産所得収入内訳[index].年額 = rec.年額;
                // The kind is always set to 礼金 instead of being taken from the source record; only
                // the amount is copied.
                p1Data.不動産所得収入内訳[index].礼金権利金更新料.種別 = 収支内訳書_不動産所得用Page1不動産所得収入内訳礼金権利金更新料種別.礼金;
                p1Data.不動産所得収入内訳[index].礼金権利金更新料.金額 = rec.礼金権利金更新料_金額;
                p1Data.不動産所得収入内訳[index].その他 = rec.その他;
                p1Data.不動産所得収入内訳[index].保証金 = rec.保証金;
            });
            // These totals are separate dummy values, not sums of the rows filled above.
            p1Data.年額_計 = DummyMaxDecimal(12);
            p1Data.礼金_計 = DummyMaxDecimal(12);
            p1Data.その他_計 = DummyMaxDecimal(12);
            p1Data.保証金_計 = DummyMaxDecimal(12);

            // The single employee fields use 11 digits for amounts and 12 for the 合計 fields,
            // matching the widths used for the totals below.
            p1Data.氏名1.Value = DummyMaxFullString(20);
            p1Data.年齢 = DummyMaxDecimal(3);
            p1Data.従事月数 = DummyMaxDecimal(3);
            p1Data.給料賃金 = DummyMaxDecimal(11);
            p1Data.賞与 = DummyMaxDecimal(11);
            p1Data.合計 = DummyMaxDecimal(12);
            p1Data.源泉徴収税額 = DummyMaxDecimal(11);
            p1Data.人分 = DummyMaxDecimal(3);
            p1Data.その他_従事月数 = DummyMaxDecimal(3);
            p1Data.その他_給料賃金 = DummyMaxDecimal(11);
            p1Data.その他_賞与 = DummyMaxDecimal(11);
            p1Data.その他_合計 = DummyMaxDecimal(12);
            p1Data.その他_源泉徴収税額 = DummyMaxDecimal(11);
            p1Data.給料賃金_延べ従事月数 = DummyMaxDecimal(4);
            p1Data.給料賃金_給料賃金_計 = DummyMaxDecimal(12);
            p1Data.給料賃金_賞与_計 = DummyMaxDecimal(12);
            p1Data.給料賃金_合計_計 = DummyMaxDecimal(12);
            p1Data.給料賃金_源泉徴収税額_計 = DummyMaxDecimal(12);

            // Only rows that the factory already created are filled, so the row count comes from
            // CreatePage1.
            for (var i = 0; i < p1Data.事業専従者.Count; i++)
            {
                p1Data.事業専従者[i].氏名.Value = DummyMaxFullString(20);
                p1Data.事業専従者[i].年齢 = DummyMaxDecimal(3);
                p1Data.事業専従者[i].続柄.Value = DummyMaxFullString(6);
                p1Data.事業専従者[i].従事月数 = DummyMaxDecimal(3);
            }
            // The total months field gets 4 digits, one more than each row's 3-digit 従事月数.
            p1Data.事業専従者_延べ従事月数 = DummyMaxDecimal(4);

            return p1Data;
        }

        /// <summary>
        /// Builds one Page2 the same way: fixed-asset rows through the mapping helper, then loops
        /// over the loan interest, repair, rent, tax accountant fee and special-circumstance rows.
        /// Each group is followed by its dummy totals.
        /// </summary>
        private 収支内訳書_不動産所得用Page2 SetPage2()
        {
            var p2Data = 収支内訳書_不動産所得用.CreatePage2();
            // This repeats the timestamp from SetDummyData; it is used here only for the repair
            // dates.
            var dtDummyDate = new DateTime(2018, 12, 31, 23, 59, 59);

            // Every depreciation field is copied from the helper's source record, including both
            // the 取得年月 value and its separate year and month parts.
            固定資産マッピング(p2Data.固定資産.Count, (index, rec) =>
            {
                p2Data.固定資産[index].名称.Value = rec.名称;
                p2Data.固定資産[index].面積又は数量 = rec.面積又は数量;
                p2Data.固定資産[index].単位 = rec.単位;
                p2Data.固定資産[index].取得年月 = rec.取得年月;
                p2Data.固定資産[index].取得年月_年 = rec.取得年月_年;
                p2Data.固定資産[index].取得年月_月 = rec.取得年月_月;
                p2Data.固定資産[index].取得価額 = rec.取得価額;
                p2Data.固定資産[index].償却保証額 = rec.償却保証額;
                p2Data.固定資産[index].償却基礎額 = rec.償却基礎額;
                p2Data.固定資産[index].償却方法 = rec.償却方法;
                p2Data.固定資産[index].耐用年数 = rec.耐用年数;
                p2Data.固定資産[index].償却率_実値 = rec.償却率_実値;
                p2Data.固定資産[index].償却率 = rec.償却率;
                p2Data.固定資産[index].償却期間 = rec.償却期間;
                p2Data.固定資産[index].普通償却費 = rec.普通償却費;
                p2Data.固定資産[index].割増償却費 = rec.割増償却費;
                p2Data.固定資産[index].償却費合計 = rec.償却費合計;
                p2Data.固定資産[index].事業専用割合 = rec.事業専用割合;
                p2Data.固定資産[index].必要経費算入額 = rec.必要経費算入額;
                p2Data.固定資産[index].未償却残高 = rec.未償却残高;
                p2Data.固定資産[index].摘要 = rec.摘要;
            });
            // As on Page1, the totals are independent maximum values and are not derived from the
            // rows.
            p2Data.固定資産_普通償却費_計 = DummyMaxDecimal(12);
            p2Data.固定資産_割増償却費_計 = DummyMaxDecimal(12);
            p2Data.固定資産_償却費合計_計 = DummyMaxDecimal(12);
            p2Data.固定資産_必要経費算入額_計 = DummyMaxDecimal(12);
            p2Data.固定資産_未償却残高_計 = DummyMaxDecimal(12);

            // Address fields here get 50 characters, longer than the 30 used for the Page1
            // addresses.
            for (var i = 0; i < p2Data.借入金利子.Count; i++)
            {
                p2Data.借入金利子[i].住所.Value = DummyMaxFullString(50);
                p2Data.借入金利子[i].氏名.Value = DummyMaxFullString(20);
                p2Data.借入金利子[i].借入金等の金額 = DummyMaxDecimal(11);
                p2Data.借入金利子[i].借入金利子 = DummyMaxDecimal(11);
                p2Data.借入金利子[i].必要経費算入額 = DummyMaxDecimal(11);
            }

            // Each repair row gets the shared timestamp as its date, together with maximum-length
            // amounts.
            for(var i=0;i<p2Data.修繕費.Count;i++)
            {
                p2Data.修繕費[i].住所.Value = DummyMaxFullString(50);
                p2Data.修繕費[i].氏名.Value = DummyMaxFullString(20);
                p2Data.修繕費[i].工事資材品名 = DummyMaxFullString(30);
                p2Data.修繕費[i].年月日 = dtDummyDate;
                p2Data.修繕費[i].金額 = DummyMaxDecimal(11);
                p2Data.修繕費[i].必要経費算入額 = DummyMaxDecimal(11);
            }
            p2Data.修繕費_計 = DummyMaxDecimal(12);

            p2Data.住宅用_一戸建_数量 = DummyMaxDecimal(3);
            p2Data.住宅用_一戸建以外_数量 = DummyMaxDecimal(3);
            p2Data.住宅用_契約件数_数量 = DummyMaxDecimal(3);
            // The two-argument overload is used only for total area; the other quantity fields
            // take whole-number values.
            p2Data.住宅用_総面積_数量 = DummyMaxDecimal(4,2);
            p2Data.住宅用以外_一戸建_数量 = DummyMaxDecimal(3);
            p2Data.住宅用以外_一戸建以外_数量 = DummyMaxDecimal(3);
            p2Data.住宅用以外_契約件数_数量 = DummyMaxDecimal(3);
            p2Data.住宅用以外_総面積_数量 = DummyMaxDecimal(4,2);
            p2Data.駐車場_屋根付_数量 = DummyMaxDecimal(3);
            p2Data.駐車場_青空_数量 = DummyMaxDecimal(3);

            for (var i = 0; i < p2Data.地代家賃.Count; i++)
            {
                p2Data.地代家賃[i].住所.Value = DummyMaxFullString(50);
                p2Data.地代家賃[i].氏名.Value = DummyMaxFullString(20);
                p2Data.地代家賃[i].賃借物件.Value = DummyMaxFullString(20);
                // The kind is fixed to 権利金 for every rent row; only the amount varies with the
                // helper call.
                p2Data.地代家賃[i].権利金または更新料.種別 = 収支内訳書_不動産所得用Page2地代家賃権利金または更新料種別.権利金;
                p2Data.地代家賃[i].権利金または更新料.金額 = DummyMaxDecimal(11);
                p2Data.地代家賃[i].賃借料 = DummyMaxDecimal(11);
                p2Data.地代家賃[i].必要経費算入額 = DummyMaxDecimal(11);
            }
            p2Data.地代家賃_計 = DummyMaxDecimal(12);

            for (var i = 0; i < p2Data.税理士等の報酬.Count; i++)
            {
                p2Data.税理士等の報酬[i].住所.Value = DummyMaxFullString(50);
                p2Data.税理士等の報酬[i].氏名.Value = DummyMaxFullString(20);
                p2Data.税理士等の報酬[i].報酬等の金額 = DummyMaxDecimal(11);
                p2Data.税理士等の報酬[i].必要経費算入額 = DummyMaxDecimal(11);
                p2Data.税理士等の報酬[i].源泉徴収税額 = DummyMaxDecimal(11);
            }

            // Special-circumstance text gets the longest string on this page, 70 characters per
            // row.
            for (var i = 0; i < p2Data.特殊事情.Count; i++)
            {
                p2Data.特殊事情[i].特殊事情.Value = DummyMaxFullString(70);
            }

            // The finished page goes back to SetDummyData, which adds it to Page2 before SetSagaku
            // runs.
            return p2Data;
        }
    }
}
