/*
 * Builds a complete 青色申告決算書_一般用 filled with generated values and stores it in a 所得税申告書.
 * SetDummyData overrides a hook from KessanshoDummyModelBase. It replaces the statement with a new
 * 青色申告決算書_一般用_V3_0 and stamps its header fields from one fixed DateTime. It then builds the four
 * pages through SetPage1 to SetPage4: Page1 and Page4 are assigned outright, while Page2 and Page3
 * are appended to lists. SetSagaku runs last because it writes through Page2[0] and Page3[0]. Text
 * fields come from DummyMaxString or DummyMaxFullString and amounts from DummyMaxDecimal, each
 * called with a per-field width, except the fixed-asset rows on page 3, which are copied from
 * records passed in by 固定資産マッピング.
 */
using System;
using System.Linq;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Properties;
using Obtato.Kaikei.Shotoku.Utilities;

namespace Obtato.Kaikei.Shotoku.Models.KessanshoModel
{
    /// <summary>
    /// 「青色申告決算書(一般用)」のダミーデータ作成クラス
    /// </summary>
    public class 青色申告決算書_一般用_DummyModel : KessanshoDummyModelBase
    {
        /// <summary>
        /// ダミーデータの作成
        /// </summary>
        /// <param name="data">設定対象の申告書</param>
        protected override void SetDummyData(ref 所得税申告書 data)
        {
            // One timestamp, the last second of 2018-12-31, feeds 事業期間_自, 事業期間_至, 提出年月日 and 年分, so
            // the period's start and end are the same instant. Changing this value moves all four
            // fields together.
            var targetDate = new DateTime(2018, 12, 31, 23, 59, 59);
            //プロパティの初期化
            data.青色申告決算書_一般用 = new 青色申告決算書_一般用_V3_0();
            // Because data is passed by ref, the assignment above replaces the caller's statement,
            // and any earlier statement on data is discarded. Every header write below goes
            // through this alias into the new instance.
            var self = data.青色申告決算書_一般用;

            // 事業期間_自
            self.事業期間_自 = targetDate;
            // 事業期間_至
            self.事業期間_至 = targetDate;
            //提出年月日
            self.提出年月日 = targetDate;
            //年分
            self.年分 = DateUtility.DateToNenbun(targetDate);
            // 事業主番号
            self.事業主番号 = DummyMaxString(8);

            // 第1面
            self.Page1 = SetPage1();
            // 第2面
            self.Page2.Add(SetPage2());
            // 第3面
            self.Page3.Add(SetPage3());
            // 第4面
            self.Page4 = SetPage4();

            // 差額の設定
            SetSagaku(ref data);
        }
        /// <summary>
        /// 差額の設定
        /// </summary>
        /// <param name="data">設定対象の申告書</param>
        private void SetSagaku(ref 所得税申告書 data)
        {
            //// 第2面
            data.青色申告決算書_一般用.Page2[0].給料賃金_決算額 = DummyMaxDecimal(12);
            // Page2[0] is the first entry of the page 2 list. It is the page appended in
            // SetDummyData only when a newly constructed statement starts with an empty Page2
            // list. These 決算額 fields are written only here, not in SetPage2, so calling SetPage2
            // alone leaves them unset.
            data.青色申告決算書_一般用.Page2[0].給料賃金_決算額との差額 = DummyMaxDecimal(12);
            // Each 決算額 and its matching 決算額との差額 get the same width of 12 as the other page totals.
            data.青色申告決算書_一般用.Page2[0].専従者給与_決算額 = DummyMaxDecimal(12);
            data.青色申告決算書_一般用.Page2[0].専従者給与_決算額との差額 = DummyMaxDecimal(12);
            // This is the last page 2 pair. Any new 決算額/差額 field for page 2 would be set in this
            // block, after the page has been added to the list.
            data.青色申告決算書_一般用.Page2[0].貸倒引当金繰入額の計算_決算額 = DummyMaxDecimal(12);
            data.青色申告決算書_一般用.Page2[0].貸倒引当金繰入額の計算_決算額との差額 = DummyMaxDecimal(12);

            //// 第3面
            data.青色申告決算書_一般用.Page3[0].固定資産_決算額 = DummyMaxDecimal(12);
            // Page3[0] depends on the same ordering as Page2[0]: SetSagaku must run after
            // SetPage3's result is added. Otherwise indexing an empty list throws
            // ArgumentOutOfRangeException.
            data.青色申告決算書_一般用.Page3[0].固定資産_決算額との差額 = DummyMaxDecimal(12);
            data.青色申告決算書_一般用.Page3[0].地代家賃_決算額 = DummyMaxDecimal(12);
            // 地代家賃 gets a 計 value here as well as 決算額 and 差額. That makes three page 3 rent fields
            // written outside SetPage3.
            data.青色申告決算書_一般用.Page3[0].地代家賃_計 = DummyMaxDecimal(12);
            data.青色申告決算書_一般用.Page3[0].地代家賃_決算額との差額 = DummyMaxDecimal(12);

            //// 20次改正
            data.青色申告決算書_一般用.AsV30().Page3追加差額_V3_0.利子割引料_必要経費算入額_計 = DummyMaxDecimal(12);
            // AsV30 is applied to the statement that SetDummyData created as 青色申告決算書_一般用_V3_0.
            // Changing that constructor call also changes what these two lines reach. Both 利子割引料
            // fields live under Page3追加差額_V3_0 rather than on Page3[0].
            data.青色申告決算書_一般用.AsV30().Page3追加差額_V3_0.利子割引料_必要経費算入額_差額 = DummyMaxDecimal(12);

        }
        /// <summary>
        /// 第1面のデータを作成して返す
        /// </summary>
        /// <returns>設定値</returns>
        private 青色申告決算書_一般用Page1 SetPage1()
        {
            // Unlike the page 2 and page 3 factories, CreatePage1 takes no year argument. The
            // page's layout therefore does not depend on Resources.該当年度.
            var value = 青色申告決算書_一般用.CreatePage1();
            // 申告者の住所
            value.住所_01.Value = DummyMaxFullString(30);
            // Text fields are wrapper objects written through .Value, while amounts are assigned
            // directly as decimals. Multi-line addresses are split into _01 and _02 parts, each
            // filled with width 30.
            value.住所_02.Value = DummyMaxFullString(30);

            // フリガナ
            value.フリガナ.Value = DummyMaxString(20);

            // 氏名
            value.氏名.Value = DummyMaxFullString(20);

            // 事業所の所在地  
            value.事業所所在地_01.Value = DummyMaxFullString(30);
            // The business location follows the same two-part, width-30 pattern as the filer's
            // address above.
            value.事業所所在地_02.Value = DummyMaxFullString(30);

            // 電話番号（自宅）  
            value.電話番号_自宅_市外局番.Value = DummyMaxString(6);
            // Each phone number is stored as three separate parts with widths 6, 4 and 4: area
            // code, local exchange and subscriber number. This applies to the home, business
            // office and tax-accountant numbers alike.
            value.電話番号_自宅_市内局番.Value = DummyMaxString(4);
            // Phone parts use DummyMaxString rather than DummyMaxFullString, the same helper used
            // for フリガナ and 事業主番号.
            value.電話番号_自宅_加入者番号.Value = DummyMaxString(4);

            // 電話番号（事業所）  
            value.電話番号_事業所_市外局番.Value = DummyMaxString(6);
            // This is the business-office phone, split 6/4/4 like the home number.
            value.電話番号_事業所_市内局番.Value = DummyMaxString(4);
            // These three parts complete the office number; none of the phone fields is validated
            // or combined here.
            value.電話番号_事業所_加入者番号.Value = DummyMaxString(4);

            // 業種名
            value.業種名.Value = DummyMaxFullString(20);

            // 屋号
            value.屋号.Value = DummyMaxFullString(30);

            // 加入団体名
            value.加入団体名.Value = DummyMaxFullString(20);

            // 事務所所在地  
            value.依頼税理士等_事務所所在地_01.Value = DummyMaxFullString(30);
            // The tax-accountant office address uses the same _01/_02 split at width 30 as the
            // other addresses.
            value.依頼税理士等_事務所所在地_02.Value = DummyMaxFullString(30);

            // 名称
            value.依頼税理士等_名称.Value = DummyMaxFullString(20);

            // 電話番号（依頼先）  
            value.依頼税理士等_電話番号_市外局番.Value = DummyMaxString(6);
            // The accountant's phone repeats the 6/4/4 split used for home and office.
            value.依頼税理士等_電話番号_市内局番.Value = DummyMaxString(4);
            // After this, the page turns to the free-name rows of the profit-and-loss section.
            value.依頼税理士等_電話番号_加入者番号.Value = DummyMaxString(4);


            // Only the 損益名称 slots with suffixes 25 to 30, 35, 36, 40 and 41 are filled, ten slots
            // in all, each at width 14. Other suffixes keep whatever CreatePage1 gave them.
            value.損益名称_25.Value = DummyMaxFullString(14);
            // This is the second of the ten free-name slots. Adding a slot means adding a line in
            // this run with the same width.
            value.損益名称_26.Value = DummyMaxFullString(14);
            value.損益名称_27.Value = DummyMaxFullString(14);
            value.損益名称_28.Value = DummyMaxFullString(14);
            value.損益名称_29.Value = DummyMaxFullString(14);
            // Suffixes jump from 30 to 35 here, so the slots are not contiguous.
            value.損益名称_30.Value = DummyMaxFullString(14);
            value.損益名称_35.Value = DummyMaxFullString(14);
            value.損益名称_36.Value = DummyMaxFullString(14);
            // The run continues with 40 and 41 after 35 and 36.
            value.損益名称_40.Value = DummyMaxFullString(14);
            value.損益名称_41.Value = DummyMaxFullString(14);
            // (1)売上(収入)金額
            // 売上(収入)金額', 'Page1'
            value.損益金額_01 = DummyMaxDecimal(12);
            // 期首商品（製品）棚卸高', 'Page1'
            value.損益金額_02 = DummyMaxDecimal(12);
            // Every 損益金額 from _01 through _45 receives DummyMaxDecimal(12). The labels in the
            // neighbouring comments repeat across different suffixes, so the numeric suffix, not
            // the label, identifies each field.
            value.損益金額_03 = DummyMaxDecimal(12);

            // 仕入金額', 'Page1'
            value.損益金額_04 = DummyMaxDecimal(12);
            //　自 家 消 費 消費税課税分
            value.損益金額_05 = DummyMaxDecimal(12);
            //　自 家 消 費 消費税不課税分
            value.損益金額_06 = DummyMaxDecimal(12);


            // 期末商品（製品）棚卸高', 'Page1'
            value.損益金額_07 = DummyMaxDecimal(12);

            // 差引原価', 'Page1'
            value.損益金額_08 = DummyMaxDecimal(12);

            // 差引金額', 'Page1'
            value.損益金額_09 = DummyMaxDecimal(12);

            // 奨励金受領額', 'Page1'
            value.損益金額_10 = DummyMaxDecimal(12);

            // 奨励金受領額', 'Page1'
            value.損益金額_11 = DummyMaxDecimal(12);

            // 家事消費金額', 'Page1'
            value.損益金額_12 = DummyMaxDecimal(12);


            // 雑収入', 'Page1'
            value.損益金額_13 = DummyMaxDecimal(12);
            // 雑収入　国外分（含消費税額）
            value.損益金額_14 = DummyMaxDecimal(12);
            // 雑収入　国外分（消費税額）
            value.損益金額_15 = DummyMaxDecimal(12);


            // 経費計', 'Page1'
            value.損益金額_16 = DummyMaxDecimal(12);

            // 差引金額', 'Page1'
            value.損益金額_17 = DummyMaxDecimal(12);

            // 専従者給与', 'Page1'
            value.損益金額_18 = DummyMaxDecimal(12);

            // 貸倒引当金繰入額', 'Page1'
            value.損益金額_19 = DummyMaxDecimal(12);

            // 青色申告特別控除前の所得金額', 'Page1'
            value.損益金額_20 = DummyMaxDecimal(12);



            // (1)売上(収入)金額
            value.損益金額_21 = DummyMaxDecimal(12);
            // (2)期首商品（製品）棚卸高
            value.損益金額_22 = DummyMaxDecimal(12);


            // 仕入金額', 'Page1'
            value.損益金額_23 = DummyMaxDecimal(12);
            //　自 家 消 費 消費税課税分
            value.損益金額_24 = DummyMaxDecimal(12);
            //　自 家 消 費 消費税不課税分
            value.損益金額_25 = DummyMaxDecimal(12);


            // 期首棚卸高', 'Page1'
            value.損益金額_26 = DummyMaxDecimal(12);
            // (3)期末商品（製品）棚卸高
            value.損益金額_27 = DummyMaxDecimal(12);

            // （4）差引原価（2）-【（1）+（3）}
            value.損益金額_28 = DummyMaxDecimal(12);



            // 奨励金受領額', 'Page1'
            value.損益金額_29 = DummyMaxDecimal(12);

            // 奨励金受領額', 'Page1'
            value.損益金額_30 = DummyMaxDecimal(12);

            // 家事消費金額', 'Page1'
            value.損益金額_31 = DummyMaxDecimal(12);


            // 雑収入', 'Page1'
            value.損益金額_32 = DummyMaxDecimal(12);


            // 雑収入　国外分（消費税額）', 'Page1'
            value.損益金額_33 = DummyMaxDecimal(12);

            // 経費計', 'Page1'
            value.損益金額_34 = DummyMaxDecimal(12);

            // 差引金額', 'Page1'
            value.損益金額_35 = DummyMaxDecimal(12);

            // 専従者給与', 'Page1'
            value.損益金額_36 = DummyMaxDecimal(12);


            // 青色申告特別控除額の計算
            // 貸倒引当金戻入額
            value.損益金額_37 = DummyMaxDecimal(12);

            // 所得金額', 'Page1'
            value.損益金額_38 = DummyMaxDecimal(12);



            // 奨励金金額                               
            value.損益金額_39 = DummyMaxDecimal(12);
            // _40 shares the 奨励金金額 heading with _39 and gets the same width of 12.
            value.損益金額_40 = DummyMaxDecimal(12);


            // 奨励金金額                               
            value.損益金額_41 = DummyMaxDecimal(12);
            // _42 pairs with _41 under the second 奨励金金額 heading, again at width 12.
            value.損益金額_42 = DummyMaxDecimal(12);


            // 家事消費金額', 'Page1'
            value.損益金額_43 = DummyMaxDecimal(12);

            // 雑収入', 'Page1'
            value.損益金額_44 = DummyMaxDecimal(12);

            // 経費計', 'Page1'
            value.損益金額_45 = DummyMaxDecimal(12);

            // The filled page is returned to SetDummyData, which assigns it directly to Page1.
            // This replaces the reference instead of appending it to a list as pages 2 and 3 do.
            return value;
        }

        /// <summary>
        /// 第2面のデータを作成して返す
        /// </summary>
        /// <returns>設定値</returns>
        private 青色申告決算書_一般用Page2 SetPage2()
        {
            // The year comes from the 該当年度 resource string, parsed with int.Parse and cast to
            // JNendo. A non-numeric resource throws FormatException here, before any field is
            // written. The sizes of the row collections below (月別売上仕入, 給料賃金, 専従者給与) come from this
            // factory call.
            var value = 青色申告決算書_一般用.CreatePage2((JNendo)int.Parse(Resources.該当年度));
            // フリガナ
            value.フリガナ.Value = DummyMaxString(20);

            // 氏名
            value.氏名.Value = DummyMaxFullString(20);

            // 月別の売上金額
            for (var i = 0; i < value.月別売上仕入.Count; ++ i)
            {
                // The loop runs to 月別売上仕入.Count, so it fills however many month rows the factory
                // created; with zero rows it does nothing. Sales and purchase amounts in each row
                // both use width 12.
                value.月別売上仕入[i].売上金額 = DummyMaxDecimal(12);
                // The monthly totals and the 家事消費等 and 雑収入 amounts below are set independently by
                // the helper, not summed from these rows.
                value.月別売上仕入[i].仕入金額 = DummyMaxDecimal(12);
            }

            // 家事消費等
            value.月別売上仕入_家事消費等 = DummyMaxDecimal(12);

            // 雑収入
            value.月別売上仕入_雑収入 = DummyMaxDecimal(12);

            // 売上金額 計
            value.月別売上仕入_売上金額_計 = DummyMaxDecimal(12);

            // 仕入金額 計
            value.月別売上仕入_仕入金額_計 = DummyMaxDecimal(12);

            //// 20次改正 軽減税率措置
            // 売上金額-計-うち軽減税率
            value.AsV80().月別売上仕入_売上金額_計_うち軽減税率対象 = DummyMaxDecimal(12);
            // 仕入金額-計-うち軽減税率
            value.AsV80().月別売上仕入_仕入金額_計_うち軽減税率対象 = DummyMaxDecimal(12);


            // 給料賃金
            for (var i = 0; i < value.給料賃金.Count; ++ i)
            {
                // Each employee row uses width 20 for the name, 3 for age and months worked, 11
                // for salary, bonus and withholding, and 12 for the row 合計. The 延べ従事月数 total below
                // uses 4.
                value.給料賃金[i].氏名.Value = DummyMaxFullString(20);
                // 年齢 is a decimal field filled by DummyMaxDecimal at width 3, the same call used
                // for monetary amounts.
                value.給料賃金[i].年齢 = DummyMaxDecimal(3);
                value.給料賃金[i].従事月数 = DummyMaxDecimal(3);
                // 給料賃金 and 賞与 are each width 11, one less than the row 合計 at width 12.
                value.給料賃金[i].給料賃金 = DummyMaxDecimal(11);
                value.給料賃金[i].賞与 = DummyMaxDecimal(11);
                // The row 合計 is generated on its own, not computed from 給料賃金 plus 賞与.
                value.給料賃金[i].合計 = DummyMaxDecimal(12);
                // The withholding amount shares width 11 with salary and bonus.
                value.給料賃金[i].源泉徴収税額 = DummyMaxDecimal(11);
            }

            // 給料賃金 給与所得者等　人数
            value.給料賃金_その他人数 = DummyMaxDecimal(3);

            // 給料賃金 給与所得者等　従事月数
            value.給料賃金_従事月数_その他 = DummyMaxDecimal(3);

            // 給料賃金 給与所得者等　給料賃金
            value.給料賃金_給料賃金_その他 = DummyMaxDecimal(11);

            // 給料賃金 給与所得者等　賞与
            value.給料賃金_賞与_その他 = DummyMaxDecimal(11);

            // 給料賃金 給与所得者等　合計
            value.給料賃金_合計_その他 = DummyMaxDecimal(12);

            // 給料賃金 給与所得者等　源泉徴収税額
            value.給料賃金_源泉徴収税額_その他 = DummyMaxDecimal(11);

            // 給料賃金計 専従者給与　延べ従事月数
            value.給料賃金_延べ従事月数 = DummyMaxDecimal(4);


            // 給料賃金計 給料賃金
            value.給料賃金_給料賃金_計 = DummyMaxDecimal(12);

            // 給料賃金計　賞与
            value.給料賃金_賞与_計 = DummyMaxDecimal(12);


            // 給料賃金計　合計
            value.給料賃金_合計_計 = DummyMaxDecimal(12);

            // 給料賃金計　源泉徴収税額
            value.給料賃金_源泉徴収税額_計 = DummyMaxDecimal(12);

            // 専従者給与
            for (var i = 0; i < value.専従者給与.Count; ++ i)
            {

                // 専与者給与 氏名
                value.専従者給与[i].氏名.Value = DummyMaxFullString(20);

                // 専与者給与 続柄
                value.専従者給与[i].続柄.Value = DummyMaxFullString(6);

                // 専与者給与 年齢
                value.専従者給与[i].年齢 = DummyMaxDecimal(3);

                // 専与者給与 従事月数
                value.専従者給与[i].従事月数 = DummyMaxDecimal(3);

                // 専与者給与 専従者給与
                value.専従者給与[i].専従者給与 = DummyMaxDecimal(11);

                // 専与者給与 賞与
                value.専従者給与[i].賞与 = DummyMaxDecimal(11);

                // 専与者給与 合計
                value.専従者給与[i].合計 = DummyMaxDecimal(12);

                // 専与者給与 源泉徴収税額
                value.専従者給与[i].源泉徴収税額 = DummyMaxDecimal(11);
            }

            // 専従者給与計 延べ従事月数
            value.専従者給与_延べ従事月数 = DummyMaxDecimal(4);

            // 専従者給与計 専従者給与
            value.専従者給与_専従者給与_計 = DummyMaxDecimal(12);

            // 専従者給与計 賞与
            value.専従者給与_賞与_計 = DummyMaxDecimal(12);

            // 専従者給与計 合計
            value.専従者給与_合計_計 = DummyMaxDecimal(12);

            // 専従者給与計 源泉徴収税額
            value.専従者給与_源泉徴収税額_計 = DummyMaxDecimal(12);

            // 貸倒引当金繰入額の計算_1
            value.貸倒引当金繰入額の計算_1 = DummyMaxDecimal(11);

            // 貸倒引当金繰入額の計算_2
            value.貸倒引当金繰入額の計算_2 = DummyMaxDecimal(11);

            // 貸倒引当金繰入額の計算_3
            value.貸倒引当金繰入額の計算_3 = DummyMaxDecimal(11);

            // 貸倒引当金繰入額の計算_4
            value.貸倒引当金繰入額の計算_4 = DummyMaxDecimal(11);

            // 貸倒引当金繰入額の計算_5
            value.貸倒引当金繰入額の計算_5 = DummyMaxDecimal(12);

            // 青色申告特別控除額の計算_6
            value.青色申告特別控除額の計算_6 = DummyMaxDecimal(12);

            // 青色申告特別控除額の計算_7
            value.青色申告特別控除額の計算_7 = DummyMaxDecimal(12);

            // 青色申告特別控除額の計算_8_1
            value.青色申告特別控除額の計算_8_1 = DummyMaxDecimal(12);

            // 青色申告特別控除額の計算_9_1
            value.青色申告特別控除額の計算_9_1 = DummyMaxDecimal(12);

            // 青色申告特別控除額の計算_8_2
            value.青色申告特別控除額の計算_8_2 = DummyMaxDecimal(12);

            // 青色申告特別控除額の計算_9_2
            value.青色申告特別控除額の計算_9_2 = DummyMaxDecimal(12);

            // SetDummyData appends this page to the statement's Page2 list, where SetSagaku later
            // reaches it as Page2[0].
            return value;
        }

        /// <summary>
        /// 第3面のデータを作成して返す
        /// </summary>
        /// <returns>設定値</returns>
        private 青色申告決算書_一般用Page3 SetPage3()
        {
            // This uses the same year source and parse as SetPage2, so the two pages are created
            // for the same JNendo. The type check below depends on which Page3 subtype this
            // factory returns for that year.
            var value = 青色申告決算書_一般用.CreatePage3((JNendo)int.Parse(Resources.該当年度));
            // 21改正
            if (value is 青色申告決算書_一般用Page3_V12)
            {
                // This branch runs only when the factory returned a 青色申告決算書_一般用Page3_V12. The
                // sales and purchase counterparty tables below exist only on that subtype and are
                // reached through AsV12 on every access. 登録番号または法人番号 is assigned as a plain
                // string, while the name and location go through .Value.
                for (var i = 0; i < value.AsV12().売上金額.Count; ++i)
                {
                    // 登録番号
                    value.AsV12().売上金額[i].登録番号または法人番号 = DummyMaxFullString(14);

                    // 売上先名
                    value.AsV12().売上金額[i].売上先名.Value = DummyMaxFullString(30);

                    // 所在地
                    value.AsV12().売上金額[i].所在地.Value = DummyMaxFullString(50);

                    // 金額
                    value.AsV12().売上金額[i].売上金額 = DummyMaxDecimal(11);
                }

                // 売上金額 上記以外
                value.AsV12().売上金額_上記以外 = DummyMaxDecimal(11);

                // 売上金額 計
                value.AsV12().売上金額_計 = DummyMaxDecimal(12);

                // Purchase rows mirror the sales rows above: width 14 for the number, 30 for the
                // name, 50 for the location and 11 for the amount. The 計 total is width 12.
                for (var i = 0; i < value.AsV12().仕入金額.Count; ++i)
                {
                    // 登録番号
                    value.AsV12().仕入金額[i].登録番号または法人番号 = DummyMaxFullString(14);

                    // 仕入先名
                    value.AsV12().仕入金額[i].仕入先名.Value = DummyMaxFullString(30);

                    // 所在地
                    value.AsV12().仕入金額[i].所在地.Value = DummyMaxFullString(50);

                    // 金額
                    value.AsV12().仕入金額[i].仕入金額 = DummyMaxDecimal(11);
                }

                // 仕入金額 上記以外
                value.AsV12().仕入金額_上記以外 = DummyMaxDecimal(11);

                // 仕入金額 計
                value.AsV12().仕入金額_計 = DummyMaxDecimal(12);
            }

            // Fixed-asset rows are not generated here. 固定資産マッピング is given the row count and a
            // callback, and each call copies one record rec into value.固定資産[index]. The callback
            // indexes the list directly, so each index it receives must be below the Count passed
            // in.
            固定資産マッピング(value.固定資産.Count, (index, rec) =>
            {
                // 名称
                value.固定資産[index].名称.Value = rec.名称;

                // 面積又は数量
                value.固定資産[index].面積又は数量 = rec.面積又は数量;

                // 単位
                value.固定資産[index].単位 = rec.単位;

                // 取得年月日
                value.固定資産[index].取得年月 = rec.取得年月;

                // 取得年月日_年
                value.固定資産[index].取得年月_年 = rec.取得年月_年;

                // 取得年月, 取得年月_年 and 取得年月_月 are all copied from the same rec, so whatever
                // consistency rec keeps between them carries over unchanged.
                value.固定資産[index].取得年月_月 = rec.取得年月_月;

                // 取得価額
                value.固定資産[index].取得価額 = rec.取得価額;

                // 償却保証額
                value.固定資産[index].償却保証額 = rec.償却保証額;

                // 償却基礎額
                value.固定資産[index].償却基礎額 = rec.償却基礎額;

                // 償却方法
                value.固定資産[index].償却方法 = rec.償却方法;

                // 耐用年数                                                    
                value.固定資産[index].耐用年数 = rec.耐用年数;

                // 償却率_実値
                value.固定資産[index].償却率_実値 = rec.償却率_実値;

                // 償却率
                value.固定資産[index].償却率 = rec.償却率;

                // 償却期間                                                    
                value.固定資産[index].償却期間 = rec.償却期間;

                // 普通償却費
                value.固定資産[index].普通償却費 = rec.普通償却費;

                // 割増償却費
                value.固定資産[index].割増償却費 = rec.割増償却費;

                // 償却費合計
                value.固定資産[index].償却費合計 = rec.償却費合計;

                // 事業専用割合
                value.固定資産[index].事業専用割合 = rec.事業専用割合;

                // 必要経費算入額                                              
                value.固定資産[index].必要経費算入額 = rec.必要経費算入額;

                // 未償却残高                                                  
                value.固定資産[index].未償却残高 = rec.未償却残高;

                // 摘要
                value.固定資産[index].摘要 = rec.摘要;
            });

            // The fixed-asset totals are generated by the helper rather than summed from the
            // copied rows. They therefore need not match the row values.
            value.固定資産_普通償却費_計 = DummyMaxDecimal(12);
            value.固定資産_割増償却費_計 = DummyMaxDecimal(12);
            // 償却費合計_計 is set alone, not derived from the 普通償却費 and 割増償却費 totals.
            value.固定資産_償却費合計_計 = DummyMaxDecimal(12);
            value.固定資産_必要経費算入額_計 = DummyMaxDecimal(12);
            // This is the last fixed-asset total; the interest, rent, fee and circumstance tables
            // follow.
            value.固定資産_未償却残高_計 = DummyMaxDecimal(12);

            // 利子割引料
            for (var i = 0; i < value.利子割引料.Count; i++)
            {
                // 住所
                value.利子割引料[i].住所.Value = DummyMaxFullString(50);
                // 氏名
                value.利子割引料[i].氏名.Value = DummyMaxFullString(20);
                // 借入金等の金額
                value.利子割引料[i].借入金等の金額 = DummyMaxDecimal(11);
                // 利子割引料
                value.利子割引料[i].利子割引料 = DummyMaxDecimal(11);
                // 必要経費算入額
                value.利子割引料[i].必要経費算入額 = DummyMaxDecimal(11);
            }
            //地代家賃
            for (var i = 0; i < value.地代家賃.Count; i++)
            {
                // 住所
                value.地代家賃[i].住所.Value = DummyMaxFullString(50);
                // 氏名
                value.地代家賃[i].氏名.Value = DummyMaxFullString(20);
                // 賃借物件
                value.地代家賃[i].賃借物件.Value = DummyMaxFullString(20);
                // 権利金または更新料
                value.地代家賃[i].権利金または更新料.種別 = default(青色申告決算書_一般用Page3地代家賃権利金または更新料種別);
                // 種別 is set to the default of its enum type, which is the member whose underlying
                // value is zero, rather than a generated value. 金額 still comes from the helper at
                // width 11.
                value.地代家賃[i].権利金または更新料.金額 = DummyMaxDecimal(11);
                // 賃借料
                value.地代家賃[i].賃借料 = DummyMaxDecimal(11);
                // 必要経費算入額
                value.地代家賃[i].必要経費算入額 = DummyMaxDecimal(11);
            }
            // 税理士等の報酬
            for (var i = 0; i < value.税理士等の報酬.Count; i++)
            {
                // 住所
                value.税理士等の報酬[i].住所.Value = DummyMaxFullString(50);
                // 氏名
                value.税理士等の報酬[i].氏名.Value = DummyMaxFullString(20);
                // 報酬等の金額
                value.税理士等の報酬[i].報酬等の金額 = DummyMaxDecimal(11);
                // 必要経費算入額
                value.税理士等の報酬[i].必要経費算入額 = DummyMaxDecimal(11);
                // 源泉徴収税額
                value.税理士等の報酬[i].源泉徴収税額 = DummyMaxDecimal(11);
            }

            //特殊事情
            for (var i = 0; i < value.特殊事情.Count; i++)
            {
                // 特殊事情
                value.特殊事情[i].特殊事情.Value = DummyMaxFullString(value is 青色申告決算書_一般用Page3_V12 ? 34 : 70);
            }
            // The 特殊事情 width in the loop above depends on the page type: a Page3_V12 gets 34, and
            // any other subtype gets 70. SetDummyData appends this page to Page3.
            return value;
        }

        /// <summary>
        /// 第4面のデータを作成して返す
        /// </summary>
        /// <returns>設定値</returns>
        private 青色申告決算書_一般用Page4 SetPage4()
        {
            // Like CreatePage1, this factory takes no year. Asset amounts run 01 to 23 for 期首 (B)
            // and 01 to 24 for 期末 (E). Liability names cover 07 to 13 and 15 to 21, liability 期首
            // amounts 01 to 21 plus 23, and 期末 amounts 01 to 24. Every amount uses width 12 and
            // every name width 14.
            var value = 青色申告決算書_一般用.CreatePage4();
            // 貸借名称_資産
            value.貸借名称_資産_17.Value = DummyMaxFullString(14);
            // Asset name slots 17 to 23, seven in all, are the only 貸借名称_資産 fields set, each at
            // width 14.
            value.貸借名称_資産_18.Value = DummyMaxFullString(14);
            value.貸借名称_資産_19.Value = DummyMaxFullString(14);
            value.貸借名称_資産_20.Value = DummyMaxFullString(14);
            // This run of name slots is contiguous, unlike the liability names further down.
            value.貸借名称_資産_21.Value = DummyMaxFullString(14);
            value.貸借名称_資産_22.Value = DummyMaxFullString(14);
            // The last asset name slot is 23, matching the highest asset 期首 amount suffix set
            // below.
            value.貸借名称_資産_23.Value = DummyMaxFullString(14);


            // 期首
            value.貸借金額_資産_01B = DummyMaxDecimal(12);
            // 期首
            value.貸借金額_資産_02B = DummyMaxDecimal(12);
            // 共通項目（変更無し）
            value.貸借金額_資産_03B = DummyMaxDecimal(12);
            // 共通項目（変更無し）
            value.貸借金額_資産_04B = DummyMaxDecimal(12);
            // 共通項目（変更無し）
            value.貸借金額_資産_05B = DummyMaxDecimal(12);
            // 共通項目（変更無し）
            value.貸借金額_資産_06B = DummyMaxDecimal(12);
            // 共通項目（変更無し）
            value.貸借金額_資産_07B = DummyMaxDecimal(12);
            // 共通項目（変更無し）
            value.貸借金額_資産_08B = DummyMaxDecimal(12);
            // 共通項目（変更無し）
            value.貸借金額_資産_09B = DummyMaxDecimal(12);
            // 共通項目（変更無し）
            value.貸借金額_資産_10B = DummyMaxDecimal(12);
            // 共通項目（変更無し）
            value.貸借金額_資産_11B = DummyMaxDecimal(12);
            // 共通項目（変更無し）
            value.貸借金額_資産_12B = DummyMaxDecimal(12);
            // 共通項目（変更無し）
            value.貸借金額_資産_13B = DummyMaxDecimal(12);
            // 共通項目（変更無し）
            value.貸借金額_資産_14B = DummyMaxDecimal(12);
            // 共通項目（変更無し）
            value.貸借金額_資産_15B = DummyMaxDecimal(12);
            // 共通項目（変更無し）
            value.貸借金額_資産_16B = DummyMaxDecimal(12);
            // 共通項目（変更無し）
            value.貸借金額_資産_17B = DummyMaxDecimal(12);
            // 共通項目（変更無し）
            value.貸借金額_資産_18B = DummyMaxDecimal(12);
            // 共通項目（変更無し）
            value.貸借金額_資産_19B = DummyMaxDecimal(12);
            // 共通項目（変更無し）
            value.貸借金額_資産_20B = DummyMaxDecimal(12);
            // 共通項目（変更無し）
            value.貸借金額_資産_21B = DummyMaxDecimal(12);
            // 事業主貸
            value.貸借金額_資産_22B = DummyMaxDecimal(12);
            // 家事消費等
            value.貸借金額_資産_23B = DummyMaxDecimal(12);
            // 期首合計
            value.貸借金額_資産_合計B = DummyMaxDecimal(12);
            // 期末
            value.貸借金額_資産_01E = DummyMaxDecimal(12);
            // 期末
            value.貸借金額_資産_02E = DummyMaxDecimal(12);
            // 共通項目
            value.貸借金額_資産_03E = DummyMaxDecimal(12);
            // 共通項目
            value.貸借金額_資産_04E = DummyMaxDecimal(12);
            // 共通項目
            value.貸借金額_資産_05E = DummyMaxDecimal(12);
            // 共通項目
            value.貸借金額_資産_06E = DummyMaxDecimal(12);
            // 共通項目
            value.貸借金額_資産_07E = DummyMaxDecimal(12);
            // 共通項目
            value.貸借金額_資産_08E = DummyMaxDecimal(12);
            // 共通項目
            value.貸借金額_資産_09E = DummyMaxDecimal(12);
            // 共通項目
            value.貸借金額_資産_10E = DummyMaxDecimal(12);
            // 共通項目
            value.貸借金額_資産_11E = DummyMaxDecimal(12);
            // 共通項目
            value.貸借金額_資産_12E = DummyMaxDecimal(12);
            // 共通項目
            value.貸借金額_資産_13E = DummyMaxDecimal(12);
            // 共通項目
            value.貸借金額_資産_14E = DummyMaxDecimal(12);
            // 共通項目
            value.貸借金額_資産_15E = DummyMaxDecimal(12);
            // 共通項目
            value.貸借金額_資産_16E = DummyMaxDecimal(12);
            // 共通項目
            value.貸借金額_資産_17E = DummyMaxDecimal(12);
            // 共通項目
            value.貸借金額_資産_18E = DummyMaxDecimal(12);
            // 共通項目
            value.貸借金額_資産_19E = DummyMaxDecimal(12);
            // 共通項目
            value.貸借金額_資産_20E = DummyMaxDecimal(12);
            // 共通項目
            value.貸借金額_資産_21E = DummyMaxDecimal(12);
            // 事業主貸
            value.貸借金額_資産_22E = DummyMaxDecimal(12);
            // 家事消費等
            value.貸借金額_資産_23E = DummyMaxDecimal(12);
            // 少額な減価償却費の必要経費算入額等
            value.貸借金額_資産_24E = DummyMaxDecimal(12);
            // 期末合計
            value.貸借金額_資産_合計E = DummyMaxDecimal(12);
            // 期首
            value.貸借名称_負債資本_07.Value = DummyMaxFullString(14);
            // 期首
            value.貸借名称_負債資本_08.Value = DummyMaxFullString(14);
            // 期首
            value.貸借名称_負債資本_09.Value = DummyMaxFullString(14);
            // 期首
            value.貸借名称_負債資本_10.Value = DummyMaxFullString(14);
            // 期首
            value.貸借名称_負債資本_11.Value = DummyMaxFullString(14);
            // 期首
            value.貸借名称_負債資本_12.Value = DummyMaxFullString(14);
            // 期首
            value.貸借名称_負債資本_13.Value = DummyMaxFullString(14);
            // 期首
            value.貸借名称_負債資本_15.Value = DummyMaxFullString(14);
            // 期首
            value.貸借名称_負債資本_16.Value = DummyMaxFullString(14);
            // 期首
            value.貸借名称_負債資本_17.Value = DummyMaxFullString(14);
            // 期首
            value.貸借名称_負債資本_18.Value = DummyMaxFullString(14);
            // 期首
            value.貸借名称_負債資本_19.Value = DummyMaxFullString(14);
            // 期首
            value.貸借名称_負債資本_20.Value = DummyMaxFullString(14);
            // 期首
            value.貸借名称_負債資本_21.Value = DummyMaxFullString(14);
            // 期首
            value.貸借金額_負債資本_01B = DummyMaxDecimal(12);
            // 期首
            value.貸借金額_負債資本_02B = DummyMaxDecimal(12);
            // 期首
            value.貸借金額_負債資本_03B = DummyMaxDecimal(12);
            // 期首
            value.貸借金額_負債資本_04B = DummyMaxDecimal(12);
            // 期首
            value.貸借金額_負債資本_05B = DummyMaxDecimal(12);
            // 期首
            value.貸借金額_負債資本_06B = DummyMaxDecimal(12);
            // 期首
            value.貸借金額_負債資本_07B = DummyMaxDecimal(12);
            // 期首
            value.貸借金額_負債資本_08B = DummyMaxDecimal(12);
            // 期首
            value.貸借金額_負債資本_09B = DummyMaxDecimal(12);
            // 期首
            value.貸借金額_負債資本_10B = DummyMaxDecimal(12);
            // 期首
            value.貸借金額_負債資本_11B = DummyMaxDecimal(12);
            // 期首
            value.貸借金額_負債資本_12B = DummyMaxDecimal(12);
            // 期首
            value.貸借金額_負債資本_13B = DummyMaxDecimal(12);
            // 期首
            value.貸借金額_負債資本_14B = DummyMaxDecimal(12);
            // 期首
            value.貸借金額_負債資本_15B = DummyMaxDecimal(12);
            // 期首
            value.貸借金額_負債資本_16B = DummyMaxDecimal(12);
            // 期首
            value.貸借金額_負債資本_17B = DummyMaxDecimal(12);
            // 期首
            value.貸借金額_負債資本_18B = DummyMaxDecimal(12);
            // 期首
            value.貸借金額_負債資本_19B = DummyMaxDecimal(12);
            // 期首
            value.貸借金額_負債資本_20B = DummyMaxDecimal(12);
            // 期首
            value.貸借金額_負債資本_21B = DummyMaxDecimal(12);
            // 期首
            value.貸借金額_負債資本_23B = DummyMaxDecimal(12);
            // 期首
            value.貸借金額_負債資本_合計B = DummyMaxDecimal(12);
            // 期末
            value.貸借金額_負債資本_01E = DummyMaxDecimal(12);
            // 期末
            value.貸借金額_負債資本_02E = DummyMaxDecimal(12);
            // 期末
            value.貸借金額_負債資本_03E = DummyMaxDecimal(12);
            // 期末
            value.貸借金額_負債資本_04E = DummyMaxDecimal(12);
            // 期末
            value.貸借金額_負債資本_05E = DummyMaxDecimal(12);
            // 期末
            value.貸借金額_負債資本_06E = DummyMaxDecimal(12);
            // 期末
            value.貸借金額_負債資本_07E = DummyMaxDecimal(12);
            // 期末
            value.貸借金額_負債資本_08E = DummyMaxDecimal(12);
            // 期末
            value.貸借金額_負債資本_09E = DummyMaxDecimal(12);
            // 期末
            value.貸借金額_負債資本_10E = DummyMaxDecimal(12);
            // 期末
            value.貸借金額_負債資本_11E = DummyMaxDecimal(12);
            // 期末
            value.貸借金額_負債資本_12E = DummyMaxDecimal(12);
            // 期末
            value.貸借金額_負債資本_13E = DummyMaxDecimal(12);
            // 期末
            value.貸借金額_負債資本_14E = DummyMaxDecimal(12);
            // 期末
            value.貸借金額_負債資本_15E = DummyMaxDecimal(12);
            // 期末
            value.貸借金額_負債資本_16E = DummyMaxDecimal(12);
            // 期末
            value.貸借金額_負債資本_17E = DummyMaxDecimal(12);
            // 期末
            value.貸借金額_負債資本_18E = DummyMaxDecimal(12);
            // 期末
            value.貸借金額_負債資本_19E = DummyMaxDecimal(12);
            // 期末
            value.貸借金額_負債資本_20E = DummyMaxDecimal(12);
            // 期末
            value.貸借金額_負債資本_21E = DummyMaxDecimal(12);
            // 期末
            value.貸借金額_負債資本_22E = DummyMaxDecimal(12);
            // 事業主借
            value.貸借金額_負債資本_23E = DummyMaxDecimal(12);
            // 青色申告特別控除額
            value.貸借金額_負債資本_24E = DummyMaxDecimal(12);
            // 合計
            value.貸借金額_負債資本_合計E = DummyMaxDecimal(12);

            // 製造名称_消費税課税分製造原価_期首_期末
            value.製造名称_12.Value = DummyMaxFullString(14);
            // 製造名称_消費税課税分製造原価_期首_期末
            value.製造名称_13.Value = DummyMaxFullString(14);
            // 製造名称_消費税課税分製造原価_期首
            value.製造名称_14.Value = DummyMaxFullString(14);
            // 製造名称_消費税課税分製造原価_期首
            value.製造名称_15.Value = DummyMaxFullString(14);
            // 製造名称_消費税課税分製造原価_期末
            value.製造名称_16.Value = DummyMaxFullString(14);
            // 製造名称_消費税課税分製造原価_期末
            value.製造名称_17.Value = DummyMaxFullString(14);
            // 製造名称_消費税課税分製造原価_期末
            value.製造名称_18.Value = DummyMaxFullString(14);
            // 製造名称_消費税課税分製造原価_期末
            value.製造名称_19.Value = DummyMaxFullString(14);

            // 期首
            value.製造金額_01 = DummyMaxDecimal(12);
            // 期首
            value.製造金額_02 = DummyMaxDecimal(12);
            // 期首
            value.製造金額_03 = DummyMaxDecimal(12);
            // 期首
            value.製造金額_04 = DummyMaxDecimal(12);
            // 期首
            value.製造金額_05 = DummyMaxDecimal(12);
            // 期首
            value.製造金額_06 = DummyMaxDecimal(12);
            // 期首
            value.製造金額_07 = DummyMaxDecimal(12);
            // 期首
            value.製造金額_08 = DummyMaxDecimal(12);
            // 期首
            value.製造金額_09 = DummyMaxDecimal(12);
            // 期首
            value.製造金額_10 = DummyMaxDecimal(12);
            // 期首
            value.製造金額_11 = DummyMaxDecimal(12);
            // 期首
            value.製造金額_12 = DummyMaxDecimal(12);
            // 期首
            value.製造金額_13 = DummyMaxDecimal(12);
            // 期首
            value.製造金額_14 = DummyMaxDecimal(12);
            // 期首
            value.製造金額_15 = DummyMaxDecimal(12);
            // 期末
            value.製造金額_16 = DummyMaxDecimal(12);
            // 期末
            value.製造金額_17 = DummyMaxDecimal(12);
            // 期末
            value.製造金額_18 = DummyMaxDecimal(12);
            // 期末
            value.製造金額_19 = DummyMaxDecimal(12);
            // 期末
            value.製造金額_20 = DummyMaxDecimal(12);
            // 期末
            value.製造金額_21 = DummyMaxDecimal(12);
            // 期末
            value.製造金額_22 = DummyMaxDecimal(12);
            // 期末
            value.製造金額_23 = DummyMaxDecimal(12);
            // 期末
            value.製造金額_24 = DummyMaxDecimal(12);
            // 期末
            value.製造金額_25 = DummyMaxDecimal(12);
            // 期末
            value.製造金額_26 = DummyMaxDecimal(12);
            // This flag is set after every 製造名称 and 製造金額 field has been filled. It is the only
            // boolean this builder sets.
            value.製造原価科目使用可否 = true;
            // SetDummyData assigns this result directly to Page4, replacing the reference as with
            // Page1.
            return value;
        }
    }
}
