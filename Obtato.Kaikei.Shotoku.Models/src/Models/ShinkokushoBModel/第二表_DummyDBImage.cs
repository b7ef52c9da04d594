/*
 * Fills page two of a 申告書B with generated placeholder values so that every field on that page
 * holds something. The single public method takes the page from the passed-in object and walks it
 * section by section. It writes through several AsV-prefixed views and one direct cast, drawing
 * values from helpers inherited from DummyDataGenerator. One date and one month string are built
 * once and reused across many fields. Repeating rows are filled by looping to each collection's
 * Count, while a few sections use fixed indexes or replace a list's contents outright.
 */
using System;
using System.Windows.Controls;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// Holds no instance state of its own apart from a constant; every value written comes from the
    /// inherited generator methods or from literals inside Get申告書B.
    /// </summary>
    [Serializable]
    public class 第二表_DummyDBImage : DummyDataGenerator
    {
        # region Const

        /// <summary>
        /// 源泉徴収分テキスト
        /// </summary>
        private const string 源泉徴収票分 = "源泉徴収分";

        #endregion

        /// <summary>
        /// 申告書Bのダミーデータを設定する
        /// </summary>
        /// <param name="data">申告書B</param>
        public void Get申告書B(申告書B_V2_0 data)
        {
            // The year is a fixed number rather than a generated one, and is assigned to 年分 below.
            int year = 99;

            // Every later write goes through this page object or views taken from it; the 申告区分 set
            // below is fixed to 青申 rather than drawn at random.
            var page2 = data.Page2Main.AsV130();

            // One fixed timestamp serves every date field on the page (damage date, spouse and
            // dependant birth dates, business start date, retiree relative), so all these dates
            // come out identical.
            var dummyDate = new DateTime(2018, 12, 31, 23, 59, 59);

            page2.年分 = year;
            page2.申告区分 = 申告書BPage2_V2_0申告区分.青申;

            // 第一表
            page2.番号 = DummyMaxString(8);
            page2.住所_上段.Value = DummyMaxFullString(30);
            page2.住所_下段.Value = DummyMaxFullString(30);
            page2.屋号.Value = DummyMaxFullString(30);
            page2.フリガナ.Value = DummyMaxString(20);
            page2.氏名.Value = DummyMaxFullString(20);

            // 所得金額
            for (int i = 0; i < page2.所得内訳.Count; i++)
            {
                page2.所得内訳[i].種類.Value = DummyMaxFullString(10);
                page2.所得内訳[i].AsV90().種目 = DummyMaxFullString(20);
                // Two generated strings are joined by a single space, so the field holds a
                // two-part value of the form "A B".
                page2.所得内訳[i].場所又は名称.Value = string.Format("{0} {1}", DummyMaxFullString(20), DummyMaxFullString(50));
                page2.所得内訳[i].収入金額 = this.DummyMaxDecimal(12);
                page2.所得内訳[i].源泉徴収税額 = this.DummyMaxDecimal(12);
                page2.所得内訳_申告分離課税に該当する[i].申告分離課税に該当する = this.DummyBoolean();
            }
            // The total is generated on its own rather than summed from the rows above, so it need
            // not match them.
            page2.所得内訳_源泉徴収税額_計 = this.DummyMaxDecimal(14);

            // 雑所得等
            for (int i = 0; i < page2.雑所得等.Count; i++)
            {
                page2.雑所得等[i].AsV110().IsBlank = false;  // 空白シート対応
                page2.雑所得等[i].所得種類.Value = DummyMaxFullString(12);
                page2.雑所得等[i].収入金額 = this.DummyMaxDecimal(9);
                page2.雑所得等[i].必要経費 = this.DummyMaxDecimal(9);
                page2.雑所得等[i].差引金額 = this.DummyMaxDecimal(10);
                // Negating the helper's result stores the opposite of what a plain DummyBoolean
                // call returns.
                page2.雑所得等[i].AsV90().通算前後の差額 = !DummyBoolean();
                page2.雑所得等[i].AsV90().差引金額通算前 = this.DummyMaxDecimal(11);
            }

            // 特例適用条文等
            page2.特例適用条文等 = DummyMaxFullString(100);
            page2.AsV110().特例適用条文等_下段 = DummyMaxFullString(100);

            // 社会保険料控除
            page2.社会保険料控除[0].種類 = DummyMaxFullString(20);
            page2.社会保険料控除[0].支払保険料 = DummyMaxDecimal(10);
            page2.社会保険料控除[0].AsV90().うち年末調整等以外 = DummyMaxDecimal(10);

            page2.社会保険料控除[1].種類 = DummyMaxFullString(20);
            page2.社会保険料控除[1].支払保険料 = DummyMaxDecimal(10);
            page2.社会保険料控除[1].AsV90().うち年末調整等以外 = DummyMaxDecimal(10);

            page2.社会保険料控除[2].種類 = DummyMaxFullString(20);
            page2.社会保険料控除[2].支払保険料 = DummyMaxDecimal(11);
            page2.社会保険料控除[2].AsV90().うち年末調整等以外 = DummyMaxDecimal(11);

            // 生命保険料控除
            page2.生命保険料控除_源泉徴収票の金額を入力する = !DummyBoolean();

            page2.生命保険料控除_一般_計 = DummyMaxDecimal(10);
            page2.生命保険料控除_個人年金_計 = DummyMaxDecimal(10);

            page2.AsV30().生命保険料控除_一般_計_新 = DummyMaxDecimal(10);
            page2.AsV30().生命保険料控除_個人年金_計_新 = DummyMaxDecimal(10);
            page2.AsV30().生命保険料控除_介護医療_計_新 = DummyMaxDecimal(10);

            // This is a direct cast, not an As view: if the page object is not a 申告書BPage2_V9 or a
            // derived type, it throws InvalidCastException and nothing after this point is filled.
            申告書BPage2_V9 page2v9 = (申告書BPage2_V9)page2;
            page2v9.生命保険料控除_一般_うち年末調整等以外_新 = DummyMaxDecimal(10);
            page2v9.生命保険料控除_一般_うち年末調整等以外 = DummyMaxDecimal(10);
            page2v9.生命保険料控除_個人年金_うち年末調整等以外_新 = DummyMaxDecimal(10);
            page2v9.生命保険料控除_個人年金_うち年末調整等以外 = DummyMaxDecimal(10);
            page2v9.生命保険料控除_介護医療_うち年末調整等以外_新 = DummyMaxDecimal(10);

            // 地震保険料控除
            page2.地震保険料控除_源泉徴収票の金額を入力する = !DummyBoolean();

            page2.地震保険料控除_地震保険_計 = DummyMaxDecimal(10);
            page2.地震保険料控除_旧長期損害_計 = DummyMaxDecimal(10);

            page2v9.地震保険料控除_地震保険_うち年末調整等以外 = DummyMaxDecimal(10);
            page2v9.地震保険料控除_旧長期損害_うち年末調整等以外 = DummyMaxDecimal(10);

            // 雑損控除
            page2.雑損控除_損害の原因 = DummyMaxFullString(12);
            page2.雑損控除_損害年月日 = dummyDate;
            page2.雑損控除_損害を受けた資産の種類 = DummyMaxFullString(20);
            page2.雑損控除_損害金額 = this.DummyMaxDecimal(9);
            page2.雑損控除_補てん対象額 = this.DummyMaxDecimal(9);
            page2.雑損控除_災害関連支出額 = this.DummyMaxDecimal(9);

            // 寄附金控除
            page2.寄附先の所在地 = DummyMaxFullString(20);
            page2.寄附先の名称 = DummyMaxFullString(20);
            page2.寄附金額 = this.DummyMaxDecimal(11);

            // 配偶者控除

            page2.配偶者控除_配偶者控除 = DummyBoolean();
            // Both spouse flags are drawn separately, so both may end up true together.
            page2.配偶者控除_配偶者特別控除 = DummyBoolean();

            page2.配偶者控除_氏名.Value = DummyMaxFullString(20);

            page2.配偶者控除_生年月日 = dummyDate;

            page2v9.配偶者控除_国外居住 = DummyBoolean();
            page2v9.配偶者_障害者 = DummyBoolean();
            page2v9.配偶者_特別障害者 = DummyBoolean();
            page2v9.配偶者_国外居住_年調 = DummyBoolean();
            page2v9.配偶者_住民税_同一 = DummyBoolean();
            page2v9.配偶者_住民税_別居 = DummyBoolean();
            page2v9.配偶者_その他_調整 = DummyBoolean();

            page2.配偶者_住宅特個 = DummyBoolean();
            page2.配偶者_その他区分 = this.DummyMaxDecimal(1);

            // 扶養
            for (int i = 0; i < page2.AsV60().扶養控除_V2.Count; i++)
            {
                // damyAssign holds the current row, so each AsV90, AsV120 and AsV130 view below is
                // taken from the same dependant entry.
                var damyAssign = page2.扶養控除_V2[i];

                damyAssign.AsV90().氏名.Value = DummyMaxFullString(20);
                damyAssign.AsV90().続柄.Value = DummyMaxFullString(6);
                damyAssign.AsV90().生年月日 = dummyDate;

                page2.扶養控除_V2[i].国外居住 = DummyBoolean();
                // The explicit decimal-to-int conversion drops any fraction toward zero and throws
                // OverflowException if the value lies outside the int range.
                damyAssign.AsV120().国外居住区分 = (int)DummyMaxDecimal(1);
                damyAssign.AsV90().障害者 = DummyBoolean();
                damyAssign.AsV90().特別障害者 = DummyBoolean();
                damyAssign.AsV90().国外居住_年調 = DummyBoolean();
                damyAssign.AsV90().住民税_16 = DummyBoolean();
                damyAssign.AsV90().住民税_別居 = DummyBoolean();
                damyAssign.AsV90().その他_調整 = DummyBoolean();

                damyAssign.AsV130().住宅特個 = DummyBoolean();
                damyAssign.AsV130().その他区分 = DummyMaxDecimal(1);
            }

            // 事業専従者

            string monthsCount = string.Format("{0, 4}か月", this.DummyMaxDecimal(4));
            // マイナス記号を△に置き換える
            monthsCount = monthsCount.Replace('-', '△');

            // monthsCount was formatted once before this loop. "{0, 4}" right-aligns the number in
            // four characters, then a minus sign becomes △, so -12 gives " △12か月". Every row in
            // this loop and in the print loop below shares that one string.
            for (int i = 0; i < page2.AsV60().事業専従者_V2.Count; i++)
            {
                page2.事業専従者_V2[i].氏名.Value = DummyMaxFullString(20);
                page2.事業専従者_V2[i].生年月日 = dummyDate;
                page2.事業専従者_V2[i].続柄.Value = DummyMaxFullString(6);
                page2.事業専従者_V2[i].従事月数 = monthsCount;
                page2.事業専従者_V2[i].仕事内容 = DummyMaxFullString(20);
                page2.事業専従者_V2[i].専従者給与額 = this.DummyMaxDecimal(9);
            }

            // The print-side rows are filled by a separate loop with their own helper calls; only
            // the month string and the date are values shared with the rows above.
            for (int i = 0; i < page2.AsV60().事業専従者_印刷_V2.Count; i++)
            {
                page2.事業専従者_印刷_V2[i].氏名.Value = DummyMaxFullString(20);
                page2.事業専従者_印刷_V2[i].生年月日 = dummyDate;
                page2.事業専従者_印刷_V2[i].続柄.Value = DummyMaxFullString(6);
                page2.事業専従者_印刷_V2[i].従事月数 = monthsCount;
                page2.事業専従者_印刷_V2[i].仕事内容 = DummyMaxFullString(20);
                page2.事業専従者_印刷_V2[i].専従者給与額 = this.DummyMaxDecimal(9);
            }

            // 住民税
            page2.住民税_非居住者特例 = this.DummyMaxDecimal(9);
            page2.住民税_配当割額控除額 = this.DummyMaxDecimal(9);
            page2.住民税_株式等割額控除額 = this.DummyMaxDecimal(9);

            page2.給与から差引き = DummyBoolean();
            page2.自分で納付 = DummyBoolean();

            // 寄附税額
            page2.寄附金税額控除_都道府県市区町村 = this.DummyMaxDecimal(9);
            page2.寄附金税額控除_募金等 = this.DummyMaxDecimal(9);

            // 条例
            page2.条例指定分_都道府県 = this.DummyMaxDecimal(9);
            page2.条例指定分_市区町村 = this.DummyMaxDecimal(9);

            // 事業税
            page2.事業税_非課税所得_番号 = this.DummyMaxDecimal(2);
            page2.事業税_非課税所得_所得金額 = this.DummyMaxDecimal(9);
            page2.事業税_不動産所得 = this.DummyMaxDecimal(9);
            page2.事業税_青色申告特別控除額 = this.DummyMaxDecimal(6);
            page2.事業税_譲渡損失など = this.DummyMaxDecimal(9);

            // 前年中の開廃業
            page2.前年中の開廃業.区分 = 申告書BPage2前年中の開廃業区分.開始;
            // The opening and closing section fixes 区分 to 開始 and takes the shared timestamp rather
            // than a generated date.
            page2.前年中の開廃業.年月日 = dummyDate;
            page2.前年中の開廃業.他都道府県事務所 = DummyBoolean();

            // 別居控除対象者
            page2.別居控除対象者等_氏名.Value = DummyMaxFullString(20);
            page2.別居控除対象者等_住所_上段 = DummyMaxFullString(30);
            page2.別居控除対象者等_住所_下段 = DummyMaxFullString(30);
            page2.AsV110().別居控除対象者等_国外 = DummyBoolean();

            // その他
            page2.控除対象配偶者とした専従者_氏名.Value = DummyMaxFullString(20);
            page2.控除対象配偶者とした専従者_給与 = this.DummyMaxDecimal(9);

            // 住民税上の寡婦
            page2.住民税上の寡婦 = true;

            // 住民税上のひとり親
            page2.住民税上のひとり親 = true;

            // 退職所得のある配偶者親族
            {
                // Clearing first means the list ends with exactly one entry whatever it held
                // before, so repeated calls do not pile up rows.
                page2.退職所得のある配偶者親族.Clear();

                // The personal number is a fixed literal string, while the other fields of the
                // entry come from the generator helpers.
                page2.退職所得のある配偶者親族.Add(
                new 退職所得のある配偶者親族明細()
                {
                    氏名 = DummyMaxFullString(20),
                    生年月日 = dummyDate,
                    続柄 = DummyMaxFullString(6),
                    個人番号 = "123456789018",
                    一般障害者 = DummyBoolean(),
                    特別障害者 = DummyBoolean(),
                    調整 = DummyBoolean(),
                    所得金額 = DummyMaxDecimal(10),
                });
            }
        }
    }
}
