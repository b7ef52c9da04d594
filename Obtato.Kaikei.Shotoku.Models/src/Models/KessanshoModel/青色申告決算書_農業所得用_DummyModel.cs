/*
 * Fills an income-tax return's farm-income blue-return settlement statement with generated dummy
 * values across its four pages. The base-class hook SetDummyData replaces any existing statement
 * with a new one and sets the shared period and submission dates. It then builds each page through
 * its own factory-plus-fill method and attaches the pages. SetSagaku runs last and fills the
 * settlement-amount and difference fields, which it reaches through the already attached pages.
 * Strings and amounts come from the base helpers DummyMaxString, DummyMaxFullString and
 * DummyMaxDecimal, each called with a width argument per field. The widths are typically 12 for
 * page totals and 11 for row amounts.
 */
using System;

using Obtato.Kaikei.Shotoku.Data;
using data = Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Utilities;

namespace Obtato.Kaikei.Shotoku.Models.KessanshoModel
{
    /// <summary>
    /// Concrete dummy model for the farm-income statement; it only supplies the data-filling
    /// override and page builders, with the calling flow living in KessanshoDummyModelBase.
    /// </summary>
    public class 青色申告決算書_農業所得用_DummyModel : KessanshoDummyModelBase
    {
        #region メソッド
        /// <summary>
        /// Receives the whole return by ref and assigns a fresh statement object, so any statement
        /// already on it is discarded rather than merged.
        /// </summary>
        protected override void SetDummyData(ref data.所得税申告書 data)
        {
            // One fixed timestamp, the last second of 2018, serves as period start, period end and
            // submission date; the year label is derived from the same value so all four stay
            // consistent.
            var dt = new DateTime(2018, 12, 31, 23, 59, 59);

            data.青色申告決算書_農業所得用 = new data.青色申告決算書_農業所得用();
            data.青色申告決算書_農業所得用.事業期間_自 = dt;
            data.青色申告決算書_農業所得用.事業期間_至 = dt;
            data.青色申告決算書_農業所得用.提出年月日 = dt;
            // The year label goes through DateUtility.DateToNenbun instead of being hard-coded, so
            // changing dt above moves the label with it.
            data.青色申告決算書_農業所得用.年分 = DateUtility.DateToNenbun(dt);
            data.青色申告決算書_農業所得用.事業主番号 = DummyMaxString(8);
            // Page1 and Page4 are single objects assigned directly, while Page2 and Page3 are
            // collections, so each gets one built page appended.
            data.青色申告決算書_農業所得用.Page1 = SetPage1();
            data.青色申告決算書_農業所得用.Page2.Add(SetPage2());
            data.青色申告決算書_農業所得用.Page3.Add(SetPage3());
            data.青色申告決算書_農業所得用.Page4 = SetPage4();

            // Must run after the Add calls above, because it writes into Page2[0] and Page3[0];
            // called earlier, those indexes would not exist.
            SetSagaku(ref data);
        }

        /// <summary>
        /// Fills the settlement-amount and difference fields on the first page 2 and page 3 entries
        /// and on page 4, all with width 12; none of these fields are written by the page builders.
        /// </summary>
        private void SetSagaku(ref data.所得税申告書 data)
        {
            // Each section gets a pair: the settlement amount and its difference, written one
            // after the other.
            data.青色申告決算書_農業所得用.Page2[0].決算額_農産物期首棚卸高_金額 = DummyMaxDecimal(12);
            data.青色申告決算書_農業所得用.Page2[0].決算額との差額_農産物期首棚卸高_金額 = DummyMaxDecimal(12);
            data.青色申告決算書_農業所得用.Page2[0].決算額_販売金額_金額 = DummyMaxDecimal(12);
            data.青色申告決算書_農業所得用.Page2[0].決算額との差額_販売金額_金額 = DummyMaxDecimal(12);
            data.青色申告決算書_農業所得用.Page2[0].決算額_家事事業消費金額_金額 = DummyMaxDecimal(12);
            data.青色申告決算書_農業所得用.Page2[0].決算額との差額_家事事業消費金額_金額 = DummyMaxDecimal(12);
            data.青色申告決算書_農業所得用.Page2[0].決算額_農産物期末棚卸高_金額 = DummyMaxDecimal(12);
            data.青色申告決算書_農業所得用.Page2[0].決算額との差額_農産物期末棚卸高_金額 = DummyMaxDecimal(12);
            data.青色申告決算書_農業所得用.Page2[0].雑収入_決算額 = DummyMaxDecimal(12);
            data.青色申告決算書_農業所得用.Page2[0].雑収入_決算額との差額 = DummyMaxDecimal(12);
            data.青色申告決算書_農業所得用.Page2[0].期首棚卸高_決算額 = DummyMaxDecimal(12);
            data.青色申告決算書_農業所得用.Page2[0].期首棚卸高_決算額との差額 = DummyMaxDecimal(12);
            data.青色申告決算書_農業所得用.Page2[0].期末棚卸高_決算額 = DummyMaxDecimal(12);
            data.青色申告決算書_農業所得用.Page2[0].期末棚卸高_決算額との差額 = DummyMaxDecimal(12);
            data.青色申告決算書_農業所得用.Page2[0].雇人費内訳_決算額 = DummyMaxDecimal(12);
            data.青色申告決算書_農業所得用.Page2[0].雇人費内訳_決算額との差額 = DummyMaxDecimal(12);
            data.青色申告決算書_農業所得用.Page2[0].専従者給与_決算額 = DummyMaxDecimal(12);
            data.青色申告決算書_農業所得用.Page2[0].専従者給与_決算額との差額 = DummyMaxDecimal(12);
            // Page 3 pairs follow the same pattern, except the rent section also gets a total, and
            // the interest section has only a total and a difference.
            data.青色申告決算書_農業所得用.Page3[0].固定資産_決算額 = DummyMaxDecimal(12);
            data.青色申告決算書_農業所得用.Page3[0].固定資産_決算額との差額 = DummyMaxDecimal(12);
            data.青色申告決算書_農業所得用.Page3[0].育成費用_決算額 = DummyMaxDecimal(12);
            data.青色申告決算書_農業所得用.Page3[0].育成費用_決算額との差額 = DummyMaxDecimal(12);
            data.青色申告決算書_農業所得用.Page3[0].地代家賃_決算額 = DummyMaxDecimal(12);
            data.青色申告決算書_農業所得用.Page3[0].地代家賃_計 = DummyMaxDecimal(12);
            data.青色申告決算書_農業所得用.Page3[0].地代家賃_決算額との差額 = DummyMaxDecimal(12);
            data.青色申告決算書_農業所得用.Page3[0].利子割引料_計 = DummyMaxDecimal(12);
            data.青色申告決算書_農業所得用.Page3[0].利子割引料_決算書との差額 = DummyMaxDecimal(12);
            // Page4 is a single object, so no index is needed here, unlike Page2 and Page3.
            data.青色申告決算書_農業所得用.Page4.貸倒引当金繰入額_決算額 = DummyMaxDecimal(12);
            data.青色申告決算書_農業所得用.Page4.貸倒引当金繰入額_決算額との差額 = DummyMaxDecimal(12);
        }

        // 1 ページ目
        private data.青色申告決算書_農業所得用Page1 SetPage1()
        {
            // Page 1 is created without a fiscal-year argument, unlike pages 2 and 3.
            var page = data.青色申告決算書_農業所得用.CreatePage1();

            // Address and names use the full-width string helper, while the reading field and
            // phone-number parts use the plain string helper.
            page.住所_01.Value = DummyMaxFullString(30);
            page.住所_02.Value = DummyMaxFullString(30);
            page.フリガナ.Value = DummyMaxString(20);
            page.氏名.Value = DummyMaxFullString(20);
            page.業種名.Value = DummyMaxFullString(20);
            page.農園名.Value = DummyMaxFullString(30);
            page.電話番号_自宅_市外局番.Value = DummyMaxString(6);
            page.電話番号_自宅_市内局番.Value = DummyMaxString(4);
            page.電話番号_自宅_加入者番号.Value = DummyMaxString(4);
            page.依頼税理士等_事務所所在地_01.Value = DummyMaxFullString(30);
            page.依頼税理士等_事務所所在地_02.Value = DummyMaxFullString(30);
            page.依頼税理士等_名称.Value = DummyMaxFullString(20);
            page.依頼税理士等_電話番号_市外局番.Value = DummyMaxString(6);
            page.依頼税理士等_電話番号_市内局番.Value = DummyMaxString(4);
            page.依頼税理士等_電話番号_加入者番号.Value = DummyMaxString(4);

            // Only the free-label rows 26 to 29, 38, 39, 43 and 44 get names; every other row
            // label is left as the factory created it.
            page.損益名称_26.Value = DummyMaxFullString(14);
            page.損益名称_27.Value = DummyMaxFullString(14);
            page.損益名称_28.Value = DummyMaxFullString(14);
            page.損益名称_29.Value = DummyMaxFullString(14);
            page.損益名称_38.Value = DummyMaxFullString(14);
            page.損益名称_39.Value = DummyMaxFullString(14);
            page.損益名称_43.Value = DummyMaxFullString(14);
            page.損益名称_44.Value = DummyMaxFullString(14);
            // Amounts are set for all rows 01 through 49 at width 12, including the rows whose
            // labels are left untouched above.
            page.損益金額_01 = DummyMaxDecimal(12);
            page.損益金額_02 = DummyMaxDecimal(12);
            page.損益金額_03 = DummyMaxDecimal(12);
            page.損益金額_04 = DummyMaxDecimal(12);
            page.損益金額_05 = DummyMaxDecimal(12);
            page.損益金額_06 = DummyMaxDecimal(12);
            page.損益金額_07 = DummyMaxDecimal(12);
            page.損益金額_08 = DummyMaxDecimal(12);
            page.損益金額_09 = DummyMaxDecimal(12);
            page.損益金額_10 = DummyMaxDecimal(12);
            page.損益金額_11 = DummyMaxDecimal(12);
            page.損益金額_12 = DummyMaxDecimal(12);
            page.損益金額_13 = DummyMaxDecimal(12);
            page.損益金額_14 = DummyMaxDecimal(12);
            page.損益金額_15 = DummyMaxDecimal(12);
            page.損益金額_16 = DummyMaxDecimal(12);
            page.損益金額_17 = DummyMaxDecimal(12);
            page.損益金額_18 = DummyMaxDecimal(12);
            page.損益金額_19 = DummyMaxDecimal(12);
            page.損益金額_20 = DummyMaxDecimal(12);
            page.損益金額_21 = DummyMaxDecimal(12);
            page.損益金額_22 = DummyMaxDecimal(12);
            page.損益金額_23 = DummyMaxDecimal(12);
            page.損益金額_24 = DummyMaxDecimal(12);
            page.損益金額_25 = DummyMaxDecimal(12);
            page.損益金額_26 = DummyMaxDecimal(12);
            page.損益金額_27 = DummyMaxDecimal(12);
            page.損益金額_28 = DummyMaxDecimal(12);
            page.損益金額_29 = DummyMaxDecimal(12);
            page.損益金額_30 = DummyMaxDecimal(12);
            page.損益金額_31 = DummyMaxDecimal(12);
            page.損益金額_32 = DummyMaxDecimal(12);
            page.損益金額_33 = DummyMaxDecimal(12);
            page.損益金額_34 = DummyMaxDecimal(12);
            page.損益金額_35 = DummyMaxDecimal(12);
            page.損益金額_36 = DummyMaxDecimal(12);
            page.損益金額_37 = DummyMaxDecimal(12);
            page.損益金額_38 = DummyMaxDecimal(12);
            page.損益金額_39 = DummyMaxDecimal(12);
            page.損益金額_40 = DummyMaxDecimal(12);
            page.損益金額_41 = DummyMaxDecimal(12);
            page.損益金額_42 = DummyMaxDecimal(12);
            page.損益金額_43 = DummyMaxDecimal(12);
            page.損益金額_44 = DummyMaxDecimal(12);
            page.損益金額_45 = DummyMaxDecimal(12);
            page.損益金額_46 = DummyMaxDecimal(12);
            page.損益金額_47 = DummyMaxDecimal(12);
            page.損益金額_48 = DummyMaxDecimal(12);
            page.損益金額_49 = DummyMaxDecimal(12);

            return page;
        }

        // 2 ページ目
        private data.青色申告決算書_農業所得用Page2 SetPage2()
        {
            // The fiscal year comes from a resource string parsed with int.Parse and cast to
            // JNendo; a non-numeric resource value throws FormatException here before anything is
            // filled.
            var page = data.青色申告決算書_農業所得用.CreatePage2((JNendo)int.Parse(Properties.Resources.該当年度));

            page.フリガナ.Value = DummyMaxString(20);
            page.氏名.Value = DummyMaxFullString(20);

            // Each foreach fills only the rows the factory already put in the collection; no rows
            // are added, and an empty collection leaves the section blank.
            foreach (var rec in page.収入金額内訳_田畑)
            {
                rec.区分 = DummyMaxFullString(10);
                rec.作付面積 = DummyMaxDecimal(4, 2);
                // Quantity fields hold text, so the decimal is converted with ToString, which
                // follows the current culture's number format, such as its decimal separator.
                rec.本年収穫量.Value = DummyMaxDecimal(5, 1).ToString();
                rec.農産物期首棚卸高_数量.Value = DummyMaxDecimal(4, 2).ToString();
                rec.農産物期首棚卸高_金額 = DummyMaxDecimal(11);
                rec.販売金額 = DummyMaxDecimal(11);
                rec.家事事業消費金額 = DummyMaxDecimal(11);
                rec.農産物期末棚卸高_数量.Value = DummyMaxDecimal(4, 2).ToString();
                rec.農産物期末棚卸高_金額 = DummyMaxDecimal(11);
            }

            foreach (var rec in page.収入金額内訳_果樹)
            {
                rec.区分 = DummyMaxFullString(10);
                rec.作付面積 = DummyMaxDecimal(4, 2);
                rec.本年収穫量.Value = DummyMaxDecimal(5, 1).ToString();
                rec.農産物期首棚卸高_数量.Value = DummyMaxDecimal(4, 2).ToString();
                rec.農産物期首棚卸高_金額 = DummyMaxDecimal(11);
                rec.販売金額 = DummyMaxDecimal(11);
                rec.家事事業消費金額 = DummyMaxDecimal(11);
                rec.農産物期末棚卸高_数量.Value = DummyMaxDecimal(4, 2).ToString();
                rec.農産物期末棚卸高_金額 = DummyMaxDecimal(11);
            }

            foreach (var rec in page.収入金額内訳_特殊施設)
            {
                rec.区分 = DummyMaxFullString(10);
                // Unlike the paddy and orchard sections, which pass (4, 2), the special-facility
                // area uses a single width argument of 6.
                rec.作付面積 = DummyMaxDecimal(6);
                rec.本年収穫量.Value = DummyMaxDecimal(5, 1).ToString();
                rec.農産物期首棚卸高_数量.Value = DummyMaxDecimal(4, 2).ToString();
                rec.農産物期首棚卸高_金額 = DummyMaxDecimal(11);
                rec.販売金額 = DummyMaxDecimal(11);
                rec.家事事業消費金額 = DummyMaxDecimal(11);
                rec.農産物期末棚卸高_数量.Value = DummyMaxDecimal(4, 2).ToString();
                rec.農産物期末棚卸高_金額 = DummyMaxDecimal(11);
            }

            // Section-level totals and the cultivated area are set after the three row sections;
            // the totals are written directly rather than summed from the rows.
            page.耕作面積 = DummyMaxDecimal(4, 2);
            page.農産物期首棚卸高_金額_計 = DummyMaxDecimal(12);
            page.販売金額 = DummyMaxDecimal(12);
            page.家事事業消費金額 = DummyMaxDecimal(12);
            page.農産物期末棚卸高_金額_計 = DummyMaxDecimal(12);

            // Livestock rows carry head counts instead of area and harvest, and have no inventory
            // columns.
            foreach (var rec in page.収入金額内訳_畜産物その他)
            {
                rec.区分 = DummyMaxFullString(10);
                rec.飼育頭羽数 = DummyMaxDecimal(6);
                // The produced count is a text field, so the decimal is turned into a string,
                // while the kept count stays numeric.
                rec.生産頭羽数.Value = DummyMaxDecimal(6).ToString();
                rec.販売金額 = DummyMaxDecimal(11);
                rec.家事事業消費金額 = DummyMaxDecimal(11);
            }

            page.販売金額_計 = DummyMaxDecimal(12);
            page.家事事業消費金額_計 = DummyMaxDecimal(12);

            // Indexed loops here and below behave like the foreach loops: they cover exactly the
            // rows present in the list.
            for (int i = 0; i < page.収入金額内訳_雑収入.Count; i++)
            {
                page.収入金額内訳_雑収入[i].雑収入_区分 = DummyMaxFullString(20);
                page.収入金額内訳_雑収入[i].雑収入_金額 = DummyMaxDecimal(11);
            }

            page.雑収入_計 = DummyMaxDecimal(12);

            // The four inventory sections share one row shape, with start and end quantity plus
            // amount per row.
            foreach (var rec in page.未収穫農産物)
            {
                rec.区分 = DummyMaxFullString(10);
                // Inventory quantities take DummyMaxString directly, unlike the crop sections,
                // which format a decimal into the text field.
                rec.期首棚卸高_数量.Value = DummyMaxString(6);
                rec.期首棚卸高_金額 = DummyMaxDecimal(11);
                rec.期末棚卸高_数量.Value = DummyMaxString(6);
                rec.期末棚卸高_金額 = DummyMaxDecimal(11);
            }

            foreach (var rec in page.販売用動物)
            {
                rec.区分 = DummyMaxFullString(10);
                rec.期首棚卸高_数量.Value = DummyMaxString(6);
                rec.期首棚卸高_金額 = DummyMaxDecimal(11);
                rec.期末棚卸高_数量.Value = DummyMaxString(6);
                rec.期末棚卸高_金額 = DummyMaxDecimal(11);
            }

            foreach (var rec in page.種苗飼肥料農薬諸材料)
            {
                rec.区分 = DummyMaxFullString(10);
                rec.期首棚卸高_数量.Value = DummyMaxString(6);
                rec.期首棚卸高_金額 = DummyMaxDecimal(11);
                rec.期末棚卸高_数量.Value = DummyMaxString(6);
                rec.期末棚卸高_金額 = DummyMaxDecimal(11);
            }

            foreach (var rec in page.その他)
            {
                rec.区分 = DummyMaxFullString(10);
                rec.期首棚卸高_数量.Value = DummyMaxString(6);
                rec.期首棚卸高_金額 = DummyMaxDecimal(11);
                rec.期末棚卸高_数量.Value = DummyMaxString(6);
                rec.期末棚卸高_金額 = DummyMaxDecimal(11);
            }

            page.期首棚卸高_計 = DummyMaxDecimal(12);
            page.期末棚卸高_計 = DummyMaxDecimal(12);

            // Each hired-labour row gets days, cash and in-kind pay, a combined amount and
            // withheld tax.
            for (int i = 0; i < page.雇人費内訳.Count; i++)
            {
                page.雇人費内訳[i].名称.Value = DummyMaxFullString(20);
                page.雇人費内訳[i].日数 = DummyMaxDecimal(3);
                page.雇人費内訳[i].支給額_現金 = DummyMaxDecimal(11);
                page.雇人費内訳[i].支給額_現物 = DummyMaxDecimal(11);
                // The per-row combined amount uses width 12 while its cash and in-kind parts use
                // 11.
                page.雇人費内訳[i].支給額_合計 = DummyMaxDecimal(12);
                page.雇人費内訳[i].源泉徴収税額 = DummyMaxDecimal(11);
            }

            // The catch-all row and the column totals are separate fields on the page, not entries
            // in the row list.
            page.雇人費内訳_その他_人分 = DummyMaxDecimal(3);
            page.雇人費内訳_その他_日数 = DummyMaxDecimal(3);
            page.雇人費内訳_その他_支給額_現金 = DummyMaxDecimal(11);
            page.雇人費内訳_その他_支給額_現物 = DummyMaxDecimal(11);
            page.雇人費内訳_その他_支給額_合計 = DummyMaxDecimal(12);
            page.雇人費内訳_その他_源泉徴収税額 = DummyMaxDecimal(11);
            // The day-count total uses width 4, one wider than the per-row day count of 3.
            page.雇人費内訳_日数_計 = DummyMaxDecimal(4);
            page.雇人費内訳_支給額_現金_計 = DummyMaxDecimal(12);
            page.雇人費内訳_支給額_現物_計 = DummyMaxDecimal(12);
            page.雇人費内訳_支給額_合計_計 = DummyMaxDecimal(12);
            page.雇人費内訳_源泉徴収税額_計 = DummyMaxDecimal(12);

            // Family-employee rows follow the same layout as the hired-labour rows, with salary,
            // bonus, total and withheld tax.
            for (int i = 0; i < page.専従者給与.Count; i++)
            {
                page.専従者給与[i].氏名.Value = DummyMaxFullString(20);
                page.専従者給与[i].続柄.Value = DummyMaxFullString(6);
                page.専従者給与[i].年齢 = DummyMaxDecimal(3);
                page.専従者給与[i].従事月数 = DummyMaxDecimal(3);
                page.専従者給与[i].専従者給与 = DummyMaxDecimal(11);
                page.専従者給与[i].賞与 = DummyMaxDecimal(11);
                page.専従者給与[i].合計 = DummyMaxDecimal(12);
                page.専従者給与[i].源泉徴収税額 = DummyMaxDecimal(11);
            }

            // The cumulative months total uses width 4 while each row's month count uses 3.
            page.専従者給与_延べ従事月数 = DummyMaxDecimal(4);
            page.専従者給与_専従者給与_計 = DummyMaxDecimal(12);
            page.専従者給与_賞与_計 = DummyMaxDecimal(12);
            page.専従者給与_合計_計 = DummyMaxDecimal(12);
            page.専従者給与_源泉徴収税額_計 = DummyMaxDecimal(12);

            return page;
        }

        // 3 ページ目
        private data.青色申告決算書_農業所得用Page3 SetPage3()
        {
            // Created with the same resource-derived fiscal year as page 2, so the same parse
            // failure applies.
            var page = data.青色申告決算書_農業所得用.CreatePage3((JNendo)int.Parse(Properties.Resources.該当年度));

            // Repeats the timestamp from SetDummyData; it is used below for the rearing-cost row
            // dates.
            var dt = new DateTime(2018, 12, 31, 23, 59, 59);

            // Delegates fixed-asset rows to the base helper 固定資産マッピング, passing the row count and a
            // callback that receives a row index and a source record.
            固定資産マッピング(page.固定資産.Count, (index, rec) =>
            {
                // Each callback call copies every field of the source record into the row at that
                // index, so index must stay below page.固定資産.Count; only the name goes through
                // .Value.
                page.固定資産[index].名称.Value = rec.名称;
                page.固定資産[index].面積又は数量 = rec.面積又は数量;
                page.固定資産[index].単位 = rec.単位;
                page.固定資産[index].取得年月 = rec.取得年月;
                page.固定資産[index].取得年月_年 = rec.取得年月_年;
                page.固定資産[index].取得年月_月 = rec.取得年月_月;
                page.固定資産[index].取得価額 = rec.取得価額;
                page.固定資産[index].償却保証額 = rec.償却保証額;
                page.固定資産[index].償却基礎額 = rec.償却基礎額;
                page.固定資産[index].償却方法 = rec.償却方法;
                page.固定資産[index].耐用年数 = rec.耐用年数;
                page.固定資産[index].償却率_実値 = rec.償却率_実値;
                page.固定資産[index].償却率 = rec.償却率;
                page.固定資産[index].償却期間 = rec.償却期間;
                page.固定資産[index].普通償却費 = rec.普通償却費;
                page.固定資産[index].割増償却費 = rec.割増償却費;
                page.固定資産[index].償却費合計 = rec.償却費合計;
                page.固定資産[index].事業専用割合 = rec.事業専用割合;
                page.固定資産[index].必要経費算入額 = rec.必要経費算入額;
                page.固定資産[index].未償却残高 = rec.未償却残高;
                page.固定資産[index].摘要 = rec.摘要;
            });

            // The fixed-asset column totals are set independently of the rows copied above.
            page.固定資産_普通償却費_計 = DummyMaxDecimal(12);
            page.固定資産_割増償却費_計 = DummyMaxDecimal(12);
            page.固定資産_償却費合計_計 = DummyMaxDecimal(12);
            page.固定資産_必要経費算入額_計 = DummyMaxDecimal(12);
            page.固定資産_未償却残高_計 = DummyMaxDecimal(12);

            // Rearing-cost rows all share the fixed timestamp as their date.
            for (int i = 0; i < page.育成費用.Count; i++)
            {
                page.育成費用[i].名称 = DummyMaxFullString(20);
                page.育成費用[i].年月日 = dt;
                page.育成費用[i].前年からの繰越額 = DummyMaxDecimal(11);
                page.育成費用[i].育成費用明細_1 = DummyMaxDecimal(11);
                page.育成費用[i].育成費用明細_2 = DummyMaxDecimal(11);
                // Detail columns 3 and 5 and the carry-forward use width 12, while the other
                // detail columns and the amounts use 11.
                page.育成費用[i].育成費用明細_3 = DummyMaxDecimal(12);
                page.育成費用[i].育成費用明細_4 = DummyMaxDecimal(11);
                page.育成費用[i].育成費用明細_5 = DummyMaxDecimal(12);
                page.育成費用[i].取得価額 = DummyMaxDecimal(11);
                page.育成費用[i].翌年への繰越額 = DummyMaxDecimal(12);
            }

            page.前年からの繰越額_計 = DummyMaxDecimal(12);
            page.育成費用明細_1_計 = DummyMaxDecimal(12);
            page.育成費用明細_2_計 = DummyMaxDecimal(12);
            page.育成費用明細_3_計 = DummyMaxDecimal(12);
            page.育成費用明細_4_計 = DummyMaxDecimal(12);
            page.育成費用明細_5_計 = DummyMaxDecimal(12);
            page.取得価額_計 = DummyMaxDecimal(12);
            page.翌年への繰越額_計 = DummyMaxDecimal(12);

            // Calculation-method rows hold one full-width text line each.
            for (int i = 0; i < page.計算方法.Count; i++)
            {
                page.計算方法[i].計算方法.Value = DummyMaxFullString(24);
            }

            // Rent rows store the area or quantity as text built from a decimal, so the same
            // culture formatting applies.
            for (int i = 0; i < page.地代賃借.Count; i++)
            {
                page.地代賃借[i].住所.Value = DummyMaxFullString(50);
                page.地代賃借[i].氏名.Value = DummyMaxFullString(20);
                page.地代賃借[i].小作賃耕等の別 = DummyMaxFullString(20);
                page.地代賃借[i].面積数量 = DummyMaxDecimal(5, 1).ToString();
                page.地代賃借[i].支払額 = DummyMaxDecimal(11);
            }

            // Uses a fixed count of 2 instead of the list's Count, so the factory-built list must
            // hold at least two rows, and any rows beyond the second stay unfilled.
            for (int i = 0; i < 2; i++)
            {
                page.利子割引料[i].住所.Value = DummyMaxFullString(50);
                page.利子割引料[i].氏名.Value = DummyMaxFullString(20);
                page.利子割引料[i].借入金等の金額 = DummyMaxDecimal(11);
                page.利子割引料[i].利子割引料 = DummyMaxDecimal(11);
                page.利子割引料[i].必要経費算入額 = DummyMaxDecimal(11);
            }

            // Same fixed two-row requirement as the interest section above.
            for (int i = 0; i < 2; i++)
            {
                page.税理士等の報酬[i].住所.Value = DummyMaxFullString(50);
                page.税理士等の報酬[i].氏名.Value = DummyMaxFullString(20);
                page.税理士等の報酬[i].報酬等の金額 = DummyMaxDecimal(11);
                page.税理士等の報酬[i].必要経費算入額 = DummyMaxDecimal(11);
                page.税理士等の報酬[i].源泉徴収税額 = DummyMaxDecimal(11);
            }

            return page;
        }

        // 4 ページ目
        private data.青色申告決算書_農業所得用Page4 SetPage4()
        {
            // Page 4 is created without a fiscal-year argument, like page 1.
            var page = data.青色申告決算書_農業所得用.CreatePage4();

            // Allowance lines イ to ニ use width 11; the result line ホ and the special-deduction
            // lines use 12.
            page.貸倒引当金繰入額_イ = DummyMaxDecimal(11);
            page.貸倒引当金繰入額_ロ = DummyMaxDecimal(11);
            page.貸倒引当金繰入額_ハ = DummyMaxDecimal(11);
            page.貸倒引当金繰入額_ニ = DummyMaxDecimal(11);
            page.貸倒引当金繰入額_ホ = DummyMaxDecimal(12);
            page.青色申告特別控除額_ヘ = DummyMaxDecimal(12);
            page.青色申告特別控除額_ト = DummyMaxDecimal(12);
            // The special deduction has two parallel pairs of fields, one for the 650,000 case and
            // one for all other cases, and both pairs are filled.
            page.青色申告特別控除額_チ_65万の特別控除 = DummyMaxDecimal(12);
            page.青色申告特別控除額_リ_65万の特別控除 = DummyMaxDecimal(12);
            page.青色申告特別控除額_チ_上記以外 = DummyMaxDecimal(12);
            page.青色申告特別控除額_リ_上記以外 = DummyMaxDecimal(12);

            // Special-circumstances rows each hold one long full-width text line.
            for (int i = 0; i < page.特殊事情.Count; i++)
            {
                page.特殊事情[i].特殊事情.Value = DummyMaxFullString(54);
            }

            // Only the free asset labels 19 to 23 are named; other asset rows keep their fixed
            // labels.
            page.貸借名称_資産_19.Value = DummyMaxFullString(14);
            page.貸借名称_資産_20.Value = DummyMaxFullString(14);
            page.貸借名称_資産_21.Value = DummyMaxFullString(14);
            page.貸借名称_資産_22.Value = DummyMaxFullString(14);
            page.貸借名称_資産_23.Value = DummyMaxFullString(14);

            // Opening-side asset amounts cover rows 01 to 23 plus the total.
            page.貸借金額_資産_01B = DummyMaxDecimal(12);
            page.貸借金額_資産_02B = DummyMaxDecimal(12);
            page.貸借金額_資産_03B = DummyMaxDecimal(12);
            page.貸借金額_資産_04B = DummyMaxDecimal(12);
            page.貸借金額_資産_05B = DummyMaxDecimal(12);
            page.貸借金額_資産_06B = DummyMaxDecimal(12);
            page.貸借金額_資産_07B = DummyMaxDecimal(12);
            page.貸借金額_資産_08B = DummyMaxDecimal(12);
            page.貸借金額_資産_09B = DummyMaxDecimal(12);
            page.貸借金額_資産_10B = DummyMaxDecimal(12);
            page.貸借金額_資産_11B = DummyMaxDecimal(12);
            page.貸借金額_資産_12B = DummyMaxDecimal(12);
            page.貸借金額_資産_13B = DummyMaxDecimal(12);
            page.貸借金額_資産_14B = DummyMaxDecimal(12);
            page.貸借金額_資産_15B = DummyMaxDecimal(12);
            page.貸借金額_資産_16B = DummyMaxDecimal(12);
            page.貸借金額_資産_17B = DummyMaxDecimal(12);
            page.貸借金額_資産_18B = DummyMaxDecimal(12);
            page.貸借金額_資産_19B = DummyMaxDecimal(12);
            page.貸借金額_資産_20B = DummyMaxDecimal(12);
            page.貸借金額_資産_21B = DummyMaxDecimal(12);
            page.貸借金額_資産_22B = DummyMaxDecimal(12);
            page.貸借金額_資産_23B = DummyMaxDecimal(12);
            page.貸借金額_資産_合計B = DummyMaxDecimal(12);

            // Closing-side asset amounts run one row further than the opening side, to row 24,
            // plus the total.
            page.貸借金額_資産_01E = DummyMaxDecimal(12);
            page.貸借金額_資産_02E = DummyMaxDecimal(12);
            page.貸借金額_資産_03E = DummyMaxDecimal(12);
            page.貸借金額_資産_04E = DummyMaxDecimal(12);
            page.貸借金額_資産_05E = DummyMaxDecimal(12);
            page.貸借金額_資産_06E = DummyMaxDecimal(12);
            page.貸借金額_資産_07E = DummyMaxDecimal(12);
            page.貸借金額_資産_08E = DummyMaxDecimal(12);
            page.貸借金額_資産_09E = DummyMaxDecimal(12);
            page.貸借金額_資産_10E = DummyMaxDecimal(12);
            page.貸借金額_資産_11E = DummyMaxDecimal(12);
            page.貸借金額_資産_12E = DummyMaxDecimal(12);
            page.貸借金額_資産_13E = DummyMaxDecimal(12);
            page.貸借金額_資産_14E = DummyMaxDecimal(12);
            page.貸借金額_資産_15E = DummyMaxDecimal(12);
            page.貸借金額_資産_16E = DummyMaxDecimal(12);
            page.貸借金額_資産_17E = DummyMaxDecimal(12);
            page.貸借金額_資産_18E = DummyMaxDecimal(12);
            page.貸借金額_資産_19E = DummyMaxDecimal(12);
            page.貸借金額_資産_20E = DummyMaxDecimal(12);
            page.貸借金額_資産_21E = DummyMaxDecimal(12);
            page.貸借金額_資産_22E = DummyMaxDecimal(12);
            page.貸借金額_資産_23E = DummyMaxDecimal(12);
            page.貸借金額_資産_24E = DummyMaxDecimal(12);
            page.貸借金額_資産_合計E = DummyMaxDecimal(12);

            // Liability and capital labels are named for rows 06 to 13 and 15 to 21; row 14 is not
            // set.
            page.貸借名称_負債資本_06.Value = DummyMaxFullString(14);
            page.貸借名称_負債資本_07.Value = DummyMaxFullString(14);
            page.貸借名称_負債資本_08.Value = DummyMaxFullString(14);
            page.貸借名称_負債資本_09.Value = DummyMaxFullString(14);
            page.貸借名称_負債資本_10.Value = DummyMaxFullString(14);
            page.貸借名称_負債資本_11.Value = DummyMaxFullString(14);
            page.貸借名称_負債資本_12.Value = DummyMaxFullString(14);
            page.貸借名称_負債資本_13.Value = DummyMaxFullString(14);
            page.貸借名称_負債資本_15.Value = DummyMaxFullString(14);
            page.貸借名称_負債資本_16.Value = DummyMaxFullString(14);
            page.貸借名称_負債資本_17.Value = DummyMaxFullString(14);
            page.貸借名称_負債資本_18.Value = DummyMaxFullString(14);
            page.貸借名称_負債資本_19.Value = DummyMaxFullString(14);
            page.貸借名称_負債資本_20.Value = DummyMaxFullString(14);
            page.貸借名称_負債資本_21.Value = DummyMaxFullString(14);

            // Opening-side liability and capital amounts cover rows 01 to 21 and 23, plus the
            // total; row 22 is not set.
            page.貸借金額_負債資本_01B = DummyMaxDecimal(12);
            page.貸借金額_負債資本_02B = DummyMaxDecimal(12);
            page.貸借金額_負債資本_03B = DummyMaxDecimal(12);
            page.貸借金額_負債資本_04B = DummyMaxDecimal(12);
            page.貸借金額_負債資本_05B = DummyMaxDecimal(12);
            page.貸借金額_負債資本_06B = DummyMaxDecimal(12);
            page.貸借金額_負債資本_07B = DummyMaxDecimal(12);
            page.貸借金額_負債資本_08B = DummyMaxDecimal(12);
            page.貸借金額_負債資本_09B = DummyMaxDecimal(12);
            page.貸借金額_負債資本_10B = DummyMaxDecimal(12);
            page.貸借金額_負債資本_11B = DummyMaxDecimal(12);
            page.貸借金額_負債資本_12B = DummyMaxDecimal(12);
            page.貸借金額_負債資本_13B = DummyMaxDecimal(12);
            page.貸借金額_負債資本_14B = DummyMaxDecimal(12);
            page.貸借金額_負債資本_15B = DummyMaxDecimal(12);
            page.貸借金額_負債資本_16B = DummyMaxDecimal(12);
            page.貸借金額_負債資本_17B = DummyMaxDecimal(12);
            page.貸借金額_負債資本_18B = DummyMaxDecimal(12);
            page.貸借金額_負債資本_19B = DummyMaxDecimal(12);
            page.貸借金額_負債資本_20B = DummyMaxDecimal(12);
            page.貸借金額_負債資本_21B = DummyMaxDecimal(12);
            page.貸借金額_負債資本_23B = DummyMaxDecimal(12);
            page.貸借金額_負債資本_合計B = DummyMaxDecimal(12);

            // Closing-side liability and capital amounts cover every row from 01 to 24, plus the
            // total.
            page.貸借金額_負債資本_01E = DummyMaxDecimal(12);
            page.貸借金額_負債資本_02E = DummyMaxDecimal(12);
            page.貸借金額_負債資本_03E = DummyMaxDecimal(12);
            page.貸借金額_負債資本_04E = DummyMaxDecimal(12);
            page.貸借金額_負債資本_05E = DummyMaxDecimal(12);
            page.貸借金額_負債資本_06E = DummyMaxDecimal(12);
            page.貸借金額_負債資本_07E = DummyMaxDecimal(12);
            page.貸借金額_負債資本_08E = DummyMaxDecimal(12);
            page.貸借金額_負債資本_09E = DummyMaxDecimal(12);
            page.貸借金額_負債資本_10E = DummyMaxDecimal(12);
            page.貸借金額_負債資本_11E = DummyMaxDecimal(12);
            page.貸借金額_負債資本_12E = DummyMaxDecimal(12);
            page.貸借金額_負債資本_13E = DummyMaxDecimal(12);
            page.貸借金額_負債資本_14E = DummyMaxDecimal(12);
            page.貸借金額_負債資本_15E = DummyMaxDecimal(12);
            page.貸借金額_負債資本_16E = DummyMaxDecimal(12);
            page.貸借金額_負債資本_17E = DummyMaxDecimal(12);
            page.貸借金額_負債資本_18E = DummyMaxDecimal(12);
            page.貸借金額_負債資本_19E = DummyMaxDecimal(12);
            page.貸借金額_負債資本_20E = DummyMaxDecimal(12);
            page.貸借金額_負債資本_21E = DummyMaxDecimal(12);
            page.貸借金額_負債資本_22E = DummyMaxDecimal(12);
            page.貸借金額_負債資本_23E = DummyMaxDecimal(12);
            page.貸借金額_負債資本_24E = DummyMaxDecimal(12);
            page.貸借金額_負債資本_合計E = DummyMaxDecimal(12);

            return page;
        }
        #endregion
    }
}
