/*
 * Builds a complete blue-return settlement form for real-estate income whose every field holds a
 * generated dummy value, and attaches it to a tax-return object passed by reference. SetDummyData
 * is the entry point. It replaces the form, fills the header, builds pages 1 to 4 through the
 * private SetPage methods, and finally writes the difference fields through SetSagaku. Pages 2 and
 * 3 are appended to collections, and SetSagaku later reaches them at index 0, so the page-building
 * calls must run first. Strings and decimals come from the base-class helpers DummyMaxString,
 * DummyMaxFullString and DummyMaxDecimal, each called with a numeric length argument.
 */
using System;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library;
using Obtato.Kaikei.Shotoku.Properties;

namespace Obtato.Kaikei.Shotoku.Models.KessanshoModel
{
    /// <summary>
    /// 【青色申告決算書_不動産所得用】ダミー
    /// </summary>
    public class 青色申告決算書_不動産所得用_DummyModel : KessanshoDummyModelBase
    {
        /// <summary>
        /// Overrides the base-class hook and works on the caller's 所得税申告書 through ref, so the new
        /// form is visible to the caller after return. The order matters: the header and pages are
        /// built first, and SetSagaku runs last because it indexes into the pages added just before
        /// it.
        /// </summary>
        protected override void SetDummyData(ref 所得税申告書 data)
        {
            var 年分 = 99;

            // A fresh V4_0 instance is assigned, so any form already on data is discarded rather
            // than merged; everything below fills this new object.
            data.青色申告決算書_不動産所得用 = new Data.青色申告決算書_不動産所得用_V4_0();

            // The start date, end date and submission date are all set to the same fixed
            // timestamp, and Page4 repeats it for its own period fields.
            data.青色申告決算書_不動産所得用.事業期間_自 = new DateTime(2018, 12, 31, 23, 59, 59);
            data.青色申告決算書_不動産所得用.事業期間_至 = new DateTime(2018, 12, 31, 23, 59, 59);
            data.青色申告決算書_不動産所得用.提出年月日 = new DateTime(2018, 12, 31, 23, 59, 59);
            data.青色申告決算書_不動産所得用.年分 = 年分;
            // 事業主番号 and the other string fields get their text from the base helpers, with the
            // argument giving the length; 8 is used here.
            data.青色申告決算書_不動産所得用.事業主番号 = DummyMaxString(8);

            // Page1 and Page4 are single objects assigned directly, while Page2 and Page3 are
            // collections that receive one page each through Add.
            data.青色申告決算書_不動産所得用.Page1 = SetPage1();
            // With exactly one page appended to each collection here, index 0 in SetSagaku refers
            // to these pages; if they were not added first, SetSagaku would have no element at
            // index 0 to write to.
            data.青色申告決算書_不動産所得用.Page2.Add(SetPage2());
            data.青色申告決算書_不動産所得用.Page3.Add(SetPage3());
            data.青色申告決算書_不動産所得用.Page4 = SetPage4();

            // Runs after the pages exist and writes only into Page2[0] and Page3[0], so it
            // overwrites those difference fields on the first page of each collection.
            SetSagaku(ref data);

        }

        /// <summary>
        /// Fills the difference and settlement-amount fields that SetPage2 and SetPage3 leave
        /// untouched, always with 12-digit-argument decimals. It reads nothing and depends only on
        /// Page2 and Page3 each holding at least one element.
        /// </summary>
        private void SetSagaku(ref 所得税申告書 data)
        {
            data.青色申告決算書_不動産所得用.Page2[0].賃貸料差額 = DummyMaxDecimal(12);
            data.青色申告決算書_不動産所得用.Page2[0].礼金権利金更新料差額 = DummyMaxDecimal(12);
            data.青色申告決算書_不動産所得用.Page2[0].給料賃金差額 = DummyMaxDecimal(12);
            data.青色申告決算書_不動産所得用.Page2[0].専従者給与差額 = DummyMaxDecimal(12);

            // Page3 gets both the settlement amounts and their differences for fixed assets and
            // rent, plus the 地代家賃_計 total.
            data.青色申告決算書_不動産所得用.Page3[0].固定資産_決算額 = DummyMaxDecimal(12);
            data.青色申告決算書_不動産所得用.Page3[0].固定資産_決算額との差額 = DummyMaxDecimal(12);
            data.青色申告決算書_不動産所得用.Page3[0].地代家賃_決算額 = DummyMaxDecimal(12);
            data.青色申告決算書_不動産所得用.Page3[0].地代家賃_計 = DummyMaxDecimal(12);
            data.青色申告決算書_不動産所得用.Page3[0].地代家賃_決算額との差額 = DummyMaxDecimal(12);
        }

        /// <summary>
        /// Creates page 1 through the form's static factory and sets string fields through their
        /// Value property while assigning decimals directly; the same pattern is used in every page
        /// builder.
        /// </summary>
        private 青色申告決算書_不動産所得用Page1 SetPage1()
        {
            var data = 青色申告決算書_不動産所得用.CreatePage1();

            data.住所_01.Value = DummyMaxFullString(30);
            data.住所_02.Value = DummyMaxFullString(30);
            data.職業.Value = DummyMaxFullString(20);
            data.フリガナ.Value = DummyMaxString(20);
            data.氏名.Value = DummyMaxFullString(20);
            // The three phone-number parts use arguments 6, 4 and 4, and the same split is
            // repeated for the tax accountant's number below.
            data.電話番号_市外局番.Value = DummyMaxString(6);
            data.電話番号_市内局番.Value = DummyMaxString(4);
            data.電話番号_加入者番号.Value = DummyMaxString(4);
            data.依頼税理士等_事務所所在地_01.Value = DummyMaxFullString(30);
            data.依頼税理士等_事務所所在地_02.Value = DummyMaxFullString(30);
            data.依頼税理士等_名称.Value = DummyMaxFullString(20);
            data.依頼税理士等_電話番号_市外局番.Value = DummyMaxString(6);
            data.依頼税理士等_電話番号_市内局番.Value = DummyMaxString(4);
            data.依頼税理士等_電話番号_加入者番号.Value = DummyMaxString(4);
            // Only the item names 03 and 12 to 16 are set; the amount fields below cover 01 to 24
            // without a gap.
            data.損益名称_03.Value = DummyMaxFullString(14);
            data.損益名称_12.Value = DummyMaxFullString(14);
            data.損益名称_13.Value = DummyMaxFullString(14);
            data.損益名称_14.Value = DummyMaxFullString(14);
            data.損益名称_15.Value = DummyMaxFullString(14);
            data.損益名称_16.Value = DummyMaxFullString(14);
            data.損益金額_01 = DummyMaxDecimal(12);
            data.損益金額_02 = DummyMaxDecimal(12);
            data.損益金額_03 = DummyMaxDecimal(12);
            data.損益金額_04 = DummyMaxDecimal(12);
            data.損益金額_05 = DummyMaxDecimal(12);
            data.損益金額_06 = DummyMaxDecimal(12);
            data.損益金額_07 = DummyMaxDecimal(12);
            data.損益金額_08 = DummyMaxDecimal(12);
            data.損益金額_09 = DummyMaxDecimal(12);
            data.損益金額_10 = DummyMaxDecimal(12);
            data.損益金額_11 = DummyMaxDecimal(12);
            data.損益金額_12 = DummyMaxDecimal(12);
            data.損益金額_13 = DummyMaxDecimal(12);
            data.損益金額_14 = DummyMaxDecimal(12);
            data.損益金額_15 = DummyMaxDecimal(12);
            data.損益金額_16 = DummyMaxDecimal(12);
            data.損益金額_17 = DummyMaxDecimal(12);
            data.損益金額_18 = DummyMaxDecimal(12);
            data.損益金額_19 = DummyMaxDecimal(12);
            data.損益金額_20 = DummyMaxDecimal(12);
            data.損益金額_21 = DummyMaxDecimal(12);
            data.損益金額_22 = DummyMaxDecimal(12);
            data.損益金額_23 = DummyMaxDecimal(12);
            data.損益金額_24 = DummyMaxDecimal(12);
            return data;
        }

        /// <summary>
        /// Builds page 2 for the year parsed from the 該当年度 resource and fills the income breakdown,
        /// the salary rows and the single dedicated-family-worker entry. The row counts come from
        /// the created page, so the loops adapt to whatever sizes CreatePage2 produces for that
        /// year.
        /// </summary>
        private 青色申告決算書_不動産所得用Page2 SetPage2()
        {
            // int.Parse throws FormatException if the resource text is not an integer, and the
            // result is cast to JNendo before CreatePage2 is called.
            var data = 青色申告決算書_不動産所得用.CreatePage2((JNendo)int.Parse(Resources.該当年度));
            data.フリガナ.Value = DummyMaxString(20);
            data.氏名.Value = DummyMaxFullString(20);

            // The base helper receives the row count together with a callback that takes an index
            // and a record. The callback copies the record's fields into row index, so any index
            // the helper passes must stay below that count.
            不動産所得の収支の内訳マッピング(data.不動産所得収入内訳.Count, (index, rec) =>
            {
                data.不動産所得収入内訳[index].貸家貸地等の別.Value = rec.貸家貸地等の別;
                data.不動産所得収入内訳[index].用途.Value = rec.用途;
                data.不動産所得収入内訳[index].所在地.Value = rec.所在地;
                data.不動産所得収入内訳[index].住所.Value = rec.住所;
                data.不動産所得収入内訳[index].氏名.Value = rec.氏名;
                data.不動産所得収入内訳[index].契約期間_自 = rec.契約期間_自;
                data.不動産所得収入内訳[index].契約期間_至 = rec.契約期間_至;
                data.不動産所得収入内訳[index].面積 = rec.面積;
                data.不動産所得収入内訳[index].月額 = rec.月額;
                data.不動産所得収入内訳[index].年額 = rec.年額;
                // The category is always set to 礼金 no matter what the record holds, while the
                // amount comes from the record.
                data.不動産所得収入内訳[index].礼金権利金更新料.種別 = 青色申告決算書_不動産所得用Page2不動産所得収入内訳礼金権利金更新料種別.礼金;
                data.不動産所得収入内訳[index].礼金権利金更新料.金額 = rec.礼金権利金更新料_金額;
                data.不動産所得収入内訳[index].その他 = rec.その他;
                data.不動産所得収入内訳[index].保証金 = rec.保証金;
            }
            );

            // The totals are filled on their own and are not computed from the rows above, so they
            // need not equal the row sums.
            data.年額_計 = DummyMaxDecimal(12);
            data.礼金_計 = DummyMaxDecimal(12);
            data.その他_計 = DummyMaxDecimal(12);
            data.保証金_計 = DummyMaxDecimal(12);

            // Every salary row up to the collection's Count gets the same pattern. The argument is
            // 3 for age and months, 11 for the amounts, and 12 for the row total.
            for (int i = 0; i < data.給料賃金内訳.Count; i++)
            {
                data.給料賃金内訳[i].氏名.Value = DummyMaxFullString(20);
                data.給料賃金内訳[i].年齢 = DummyMaxDecimal(3);
                data.給料賃金内訳[i].従事月数 = DummyMaxDecimal(3);
                data.給料賃金内訳[i].給料賃金 = DummyMaxDecimal(11);
                data.給料賃金内訳[i].賞与 = DummyMaxDecimal(11);
                data.給料賃金内訳[i].合計 = DummyMaxDecimal(12);
                data.給料賃金内訳[i].源泉徴収税額 = DummyMaxDecimal(11);
            }
            // 延べ従事月数 uses argument 4, one more than the per-row months field.
            data.給料賃金_延べ従事月数 = DummyMaxDecimal(4);
            data.給料賃金_給料賃金_計 = DummyMaxDecimal(12);
            data.給料賃金_賞与_計 = DummyMaxDecimal(12);
            data.給料賃金_合計_計 = DummyMaxDecimal(12);
            data.給料賃金_源泉徴収税額_計 = DummyMaxDecimal(12);
            // 専従者給与 is a single object, not a collection, so it is filled once without a loop.
            data.専従者給与.氏名.Value = DummyMaxFullString(20);
            data.専従者給与.続柄.Value = DummyMaxFullString(6);
            data.専従者給与.年齢 = DummyMaxDecimal(3);
            data.専従者給与.従事月数 = DummyMaxDecimal(3);
            data.専従者給与.専従者給与 = DummyMaxDecimal(11);
            data.専従者給与.賞与 = DummyMaxDecimal(11);
            data.専従者給与.合計 = DummyMaxDecimal(12);
            data.専従者給与.源泉徴収税額 = DummyMaxDecimal(11);

            return data;
        }

        /// <summary>
        /// Builds page 3. Fixed-asset rows come from a base mapping helper, and rent, loan interest
        /// and accountant-fee rows are filled by Count-bound loops.
        /// </summary>
        private 青色申告決算書_不動産所得用Page3 SetPage3()
        {
            var data = 青色申告決算書_不動産所得用.CreatePage3();

            // As on page 2, the helper receives the row count along with a callback that copies
            // each record into row index. This includes both the derived depreciation values and
            // the year and month parts of the acquisition date.
            固定資産マッピング(data.固定資産.Count, (index, rec) =>
            {
                data.固定資産[index].名称.Value = rec.名称;
                data.固定資産[index].面積又は数量 = rec.面積又は数量;
                data.固定資産[index].単位 = rec.単位;
                data.固定資産[index].取得年月 = rec.取得年月;
                data.固定資産[index].取得年月_年 = rec.取得年月_年;
                data.固定資産[index].取得年月_月 = rec.取得年月_月;
                data.固定資産[index].取得価額 = rec.取得価額;
                data.固定資産[index].償却保証額 = rec.償却保証額;
                data.固定資産[index].償却基礎額 = rec.償却基礎額;
                data.固定資産[index].償却方法 = rec.償却方法;
                data.固定資産[index].耐用年数 = rec.耐用年数;
                data.固定資産[index].償却率_実値 = rec.償却率_実値;
                data.固定資産[index].償却率 = rec.償却率;
                data.固定資産[index].償却期間 = rec.償却期間;
                data.固定資産[index].普通償却費 = rec.普通償却費;
                data.固定資産[index].割増償却費 = rec.割増償却費;
                data.固定資産[index].償却費合計 = rec.償却費合計;
                data.固定資産[index].事業専用割合 = rec.事業専用割合;
                data.固定資産[index].必要経費算入額 = rec.必要経費算入額;
                data.固定資産[index].未償却残高 = rec.未償却残高;
                data.固定資産[index].摘要 = rec.摘要;
            }
            );

            // The fixed-asset totals are set independently of the mapped rows.
            data.固定資産_普通償却費_計 = DummyMaxDecimal(12);
            data.固定資産_割増償却費_計 = DummyMaxDecimal(12);
            data.固定資産_償却費合計_計 = DummyMaxDecimal(12);
            data.固定資産_必要経費算入額_計 = DummyMaxDecimal(12);
            data.固定資産_未償却残高_計 = DummyMaxDecimal(12);

            // The address uses argument 50, wider than the 30 used for the page 1 address lines.
            for (int i = 0; i < data.地代家賃.Count; i++)
            {
                data.地代家賃[i].住所.Value = DummyMaxFullString(50);
                data.地代家賃[i].氏名.Value = DummyMaxFullString(20);
                data.地代家賃[i].賃借物件.Value = DummyMaxFullString(20);
                // The type is always set to 権利金 on every row, mirroring the fixed 礼金 type on page
                // 2.
                data.地代家賃[i].権利金または更新料.種別 = 青色申告決算書_不動産所得用Page3地代家賃権利金または更新料種別.権利金;
                data.地代家賃[i].権利金または更新料.金額 = DummyMaxDecimal(11);
                data.地代家賃[i].賃借料 = DummyMaxDecimal(11);
                data.地代家賃[i].必要経費算入額 = DummyMaxDecimal(11);
            }
            // The loan-interest rows and the accountant-fee rows below follow the same Count-bound
            // loop, and every amount uses argument 11.
            for (int i = 0; i < data.借入金利子.Count; i++)
            {
                data.借入金利子[i].住所.Value = DummyMaxFullString(50);
                data.借入金利子[i].氏名.Value = DummyMaxFullString(20);
                data.借入金利子[i].借入金等の金額 = DummyMaxDecimal(11);
                data.借入金利子[i].借入金利子 = DummyMaxDecimal(11);
                data.借入金利子[i].必要経費算入額 = DummyMaxDecimal(11);
            }
            for (int i = 0; i < data.税理士等の報酬.Count; i++)
            {
                data.税理士等の報酬[i].住所.Value = DummyMaxFullString(50);
                data.税理士等の報酬[i].氏名.Value = DummyMaxFullString(20);
                data.税理士等の報酬[i].報酬等の金額 = DummyMaxDecimal(11);
                data.税理士等の報酬[i].必要経費算入額 = DummyMaxDecimal(11);
                data.税理士等の報酬[i].源泉徴収税額 = DummyMaxDecimal(11);
            }

            return data;
        }

        /// <summary>
        /// Builds page 4, which holds the balance-sheet names and amounts in B and E columns for
        /// assets and for liabilities and capital, plus the special-circumstances lines.
        /// </summary>
        private 青色申告決算書_不動産所得用Page4 SetPage4()
        {
            // A single local timestamp feeds both period fields, so the start and end of the
            // period are identical.
            DateTime dt = new DateTime(2018, 12, 31, 23, 59, 59);
            var data = 青色申告決算書_不動産所得用.CreatePage4();

            //事業期間
            data.事業期間_自 = dt;
            data.事業期間_至 = dt;

            //【資産】
            data.貸借名称_資産_19.Value = DummyMaxFullString(14);
            // The asset names are filled only for slots 19 to 23, each with argument 14.
            data.貸借名称_資産_20.Value = DummyMaxFullString(14);
            data.貸借名称_資産_21.Value = DummyMaxFullString(14);
            data.貸借名称_資産_22.Value = DummyMaxFullString(14);
            data.貸借名称_資産_23.Value = DummyMaxFullString(14);

            // The B column of assets runs from 01 to 23 plus the total.
            data.貸借金額_資産_01B = DummyMaxDecimal(12);
            data.貸借金額_資産_02B = DummyMaxDecimal(12);
            data.貸借金額_資産_03B = DummyMaxDecimal(12);
            data.貸借金額_資産_04B = DummyMaxDecimal(12);
            data.貸借金額_資産_05B = DummyMaxDecimal(12);
            data.貸借金額_資産_06B = DummyMaxDecimal(12);
            data.貸借金額_資産_07B = DummyMaxDecimal(12);
            data.貸借金額_資産_08B = DummyMaxDecimal(12);
            data.貸借金額_資産_09B = DummyMaxDecimal(12);
            data.貸借金額_資産_10B = DummyMaxDecimal(12);
            data.貸借金額_資産_11B = DummyMaxDecimal(12);
            data.貸借金額_資産_12B = DummyMaxDecimal(12);
            data.貸借金額_資産_13B = DummyMaxDecimal(12);
            data.貸借金額_資産_14B = DummyMaxDecimal(12);
            data.貸借金額_資産_15B = DummyMaxDecimal(12);
            data.貸借金額_資産_16B = DummyMaxDecimal(12);
            data.貸借金額_資産_17B = DummyMaxDecimal(12);
            data.貸借金額_資産_18B = DummyMaxDecimal(12);
            data.貸借金額_資産_19B = DummyMaxDecimal(12);
            data.貸借金額_資産_20B = DummyMaxDecimal(12);
            data.貸借金額_資産_21B = DummyMaxDecimal(12);
            data.貸借金額_資産_22B = DummyMaxDecimal(12);
            data.貸借金額_資産_23B = DummyMaxDecimal(12);
            data.貸借金額_資産_合計B = DummyMaxDecimal(12);

            // The E column of assets runs from 01 to 24 plus the total.
            data.貸借金額_資産_01E = DummyMaxDecimal(12);
            data.貸借金額_資産_02E = DummyMaxDecimal(12);
            data.貸借金額_資産_03E = DummyMaxDecimal(12);
            data.貸借金額_資産_04E = DummyMaxDecimal(12);
            data.貸借金額_資産_05E = DummyMaxDecimal(12);
            data.貸借金額_資産_06E = DummyMaxDecimal(12);
            data.貸借金額_資産_07E = DummyMaxDecimal(12);
            data.貸借金額_資産_08E = DummyMaxDecimal(12);
            data.貸借金額_資産_09E = DummyMaxDecimal(12);
            data.貸借金額_資産_10E = DummyMaxDecimal(12);
            data.貸借金額_資産_11E = DummyMaxDecimal(12);
            data.貸借金額_資産_12E = DummyMaxDecimal(12);
            data.貸借金額_資産_13E = DummyMaxDecimal(12);
            data.貸借金額_資産_14E = DummyMaxDecimal(12);
            data.貸借金額_資産_15E = DummyMaxDecimal(12);
            data.貸借金額_資産_16E = DummyMaxDecimal(12);
            data.貸借金額_資産_17E = DummyMaxDecimal(12);
            data.貸借金額_資産_18E = DummyMaxDecimal(12);
            data.貸借金額_資産_19E = DummyMaxDecimal(12);
            data.貸借金額_資産_20E = DummyMaxDecimal(12);
            data.貸借金額_資産_21E = DummyMaxDecimal(12);
            data.貸借金額_資産_22E = DummyMaxDecimal(12);
            data.貸借金額_資産_23E = DummyMaxDecimal(12);
            data.貸借金額_資産_24E = DummyMaxDecimal(12);
            data.貸借金額_資産_合計E = DummyMaxDecimal(12);

            //【負債・資本】
            data.貸借名称_負債資本_04.Value = DummyMaxFullString(14);
            // The liability and capital names cover slots 04 to 21 with argument 14.
            data.貸借名称_負債資本_05.Value = DummyMaxFullString(14);
            data.貸借名称_負債資本_06.Value = DummyMaxFullString(14);
            data.貸借名称_負債資本_06.Value = DummyMaxFullString(14);
            data.貸借名称_負債資本_07.Value = DummyMaxFullString(14);
            data.貸借名称_負債資本_08.Value = DummyMaxFullString(14);
            data.貸借名称_負債資本_09.Value = DummyMaxFullString(14);
            data.貸借名称_負債資本_10.Value = DummyMaxFullString(14);
            data.貸借名称_負債資本_11.Value = DummyMaxFullString(14);
            data.貸借名称_負債資本_12.Value = DummyMaxFullString(14);
            data.貸借名称_負債資本_13.Value = DummyMaxFullString(14);
            data.貸借名称_負債資本_14.Value = DummyMaxFullString(14);
            data.貸借名称_負債資本_15.Value = DummyMaxFullString(14);
            data.貸借名称_負債資本_16.Value = DummyMaxFullString(14);
            data.貸借名称_負債資本_17.Value = DummyMaxFullString(14);
            data.貸借名称_負債資本_18.Value = DummyMaxFullString(14);
            data.貸借名称_負債資本_19.Value = DummyMaxFullString(14);
            data.貸借名称_負債資本_20.Value = DummyMaxFullString(14);
            data.貸借名称_負債資本_21.Value = DummyMaxFullString(14);

            // Each liability and capital amount, in both columns and including the totals, uses
            // argument 12, like every balance-sheet amount on this page.
            data.貸借金額_負債資本_01B = DummyMaxDecimal(12);
            data.貸借金額_負債資本_02B = DummyMaxDecimal(12);
            data.貸借金額_負債資本_03B = DummyMaxDecimal(12);
            data.貸借金額_負債資本_04B = DummyMaxDecimal(12);
            data.貸借金額_負債資本_05B = DummyMaxDecimal(12);
            data.貸借金額_負債資本_06B = DummyMaxDecimal(12);
            data.貸借金額_負債資本_07B = DummyMaxDecimal(12);
            data.貸借金額_負債資本_08B = DummyMaxDecimal(12);
            data.貸借金額_負債資本_09B = DummyMaxDecimal(12);
            data.貸借金額_負債資本_10B = DummyMaxDecimal(12);
            data.貸借金額_負債資本_11B = DummyMaxDecimal(12);
            data.貸借金額_負債資本_12B = DummyMaxDecimal(12);
            data.貸借金額_負債資本_13B = DummyMaxDecimal(12);
            data.貸借金額_負債資本_14B = DummyMaxDecimal(12);
            data.貸借金額_負債資本_15B = DummyMaxDecimal(12);
            data.貸借金額_負債資本_16B = DummyMaxDecimal(12);
            data.貸借金額_負債資本_17B = DummyMaxDecimal(12);
            data.貸借金額_負債資本_18B = DummyMaxDecimal(12);
            data.貸借金額_負債資本_19B = DummyMaxDecimal(12);
            data.貸借金額_負債資本_20B = DummyMaxDecimal(12);
            data.貸借金額_負債資本_21B = DummyMaxDecimal(12);
            data.貸借金額_負債資本_23B = DummyMaxDecimal(12);
            data.貸借金額_負債資本_合計B = DummyMaxDecimal(12);

            data.貸借金額_負債資本_01E = DummyMaxDecimal(12);
            data.貸借金額_負債資本_02E = DummyMaxDecimal(12);
            data.貸借金額_負債資本_03E = DummyMaxDecimal(12);
            data.貸借金額_負債資本_04E = DummyMaxDecimal(12);
            data.貸借金額_負債資本_05E = DummyMaxDecimal(12);
            data.貸借金額_負債資本_06E = DummyMaxDecimal(12);
            data.貸借金額_負債資本_07E = DummyMaxDecimal(12);
            data.貸借金額_負債資本_08E = DummyMaxDecimal(12);
            data.貸借金額_負債資本_09E = DummyMaxDecimal(12);
            data.貸借金額_負債資本_10E = DummyMaxDecimal(12);
            data.貸借金額_負債資本_11E = DummyMaxDecimal(12);
            data.貸借金額_負債資本_12E = DummyMaxDecimal(12);
            data.貸借金額_負債資本_13E = DummyMaxDecimal(12);
            data.貸借金額_負債資本_14E = DummyMaxDecimal(12);
            data.貸借金額_負債資本_15E = DummyMaxDecimal(12);
            data.貸借金額_負債資本_16E = DummyMaxDecimal(12);
            data.貸借金額_負債資本_17E = DummyMaxDecimal(12);
            data.貸借金額_負債資本_18E = DummyMaxDecimal(12);
            data.貸借金額_負債資本_19E = DummyMaxDecimal(12);
            data.貸借金額_負債資本_20E = DummyMaxDecimal(12);
            data.貸借金額_負債資本_21E = DummyMaxDecimal(12);
            data.貸借金額_負債資本_22E = DummyMaxDecimal(12);
            data.貸借金額_負債資本_23E = DummyMaxDecimal(12);
            data.貸借金額_負債資本_24E = DummyMaxDecimal(12);
            data.貸借金額_負債資本_合計E = DummyMaxDecimal(12);

            // Each special-circumstances line up to the collection's Count gets an argument-30
            // full-width string.
            for (int i = 0; i < data.特殊事情.Count; i++)
            {
                data.特殊事情[i].特殊事情.Value = DummyMaxFullString(30);
            }

            return data;

        }
    }
}
