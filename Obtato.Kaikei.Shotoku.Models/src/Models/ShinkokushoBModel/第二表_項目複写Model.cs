/*
 * Copies and aggregates values from the first page, the entry dialogs, the personal-details board
 * and the certificate collections onto the second-page fields of a 申告書B_V2_0. SumUp runs a fixed
 * sequence of section methods over the same data object; each method clears or overwrites only its
 * own block of Page2Main or of the extra Page2 pages. The class keeps no state of its own beyond
 * its constants, so all coupling is through data. The sequence matters: 内訳省略 is set before the
 * spouse and dependent rules read it, and the spouse's その他区分 is written before the dependent
 * section counts it. Lists longer than the printed rows are either replaced by the 別紙明細 label or
 * spread over extra pages through SetNumPage2.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Obtato.Kaikei.Shotoku.Data;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 「第二表_項目複写Model」クラス
    /// </summary>
    public class 第二表_項目複写Model : ShinkokushoBSumUpModelBase
    {
        private const string か月 = "か月";
        /// <summary>
        /// Label put in the 種類 column of the social-insurance row that carries the withholding-slip
        /// amount; its text differs from the constant's name.
        /// </summary>
        private const string 源泉徴収票分 = "源泉徴収分";
        /// <summary>
        /// Label written into the first row of a list in place of the details when the list is too
        /// long for the paper form or the breakdown-sheet format is chosen.
        /// </summary>
        private const string 別紙明細 = "別紙明細";

        #region 第二表「住所又は事務所、事業所、氏名」
        /// <summary>
        /// 第二表「住所又は事務所、事業所、氏名」
        /// </summary>
        /// <param name="data">申告書Bデータ</param>
        private void 住所氏名等(申告書B_V2_0 data)
        {
            // The second-page address comes from the office-location lines under the first page's
            // 納税地, with upper and lower lines copied separately.
            data.Page2Main.住所_上段.Value = data.Page1.納税地.事務所所在地_上段.Value;
            data.Page2Main.住所_下段.Value = data.Page1.納税地.事務所所在地_下段.Value;
            data.Page2Main.屋号.Value = data.Page1.屋号.Value;
            data.Page2Main.フリガナ.Value = data.Page1.フリガナ.Value;
            data.Page2Main.氏名.Value = data.Page1.氏名.Value;
        }
        #endregion

        #region 「所得の内訳」
        
        /// <summary>
        /// 所得の内訳で使用する項目をクリアします。
        /// </summary>
        /// <param name="data"></param>
        private void Clear所得の内訳(申告書B_V2_0 data)
        {
            // Resets every row of 所得内訳 through each versioned view. It also resets the
            // separate-taxation flag list under AsV20 using the same index, so that list must have
            // at least as many entries as 所得内訳.
            for (int i = 0; i < data.Page2Main.所得内訳.Count; ++i)
            {
                data.Page2Main.所得内訳[i].種類.Value = string.Empty;
                data.Page2Main.所得内訳[i].AsV90().種目 = string.Empty; // 普通の第二表は使わない
                data.Page2Main.所得内訳[i].場所又は名称.Value = string.Empty; // 普通の第二表は使った。
                data.Page2Main.所得内訳[i].AsV30().種目_所得の生ずる場所_eTax = string.Empty;
                data.Page2Main.所得内訳[i].AsV30().氏名_名称_eTax = string.Empty;
                data.Page2Main.所得内訳[i].収入金額 = null;
                data.Page2Main.所得内訳[i].源泉徴収税額 = null;
                data.Page2Main.AsV20().所得内訳_申告分離課税に該当する[i].申告分離課税に該当する = false;
            }
        }
        
        /// <summary>
        /// 所得の内訳
        /// </summary>
        /// <param name="data"></param>
        private void Set所得の内訳(申告書B_V2_0 data)
        {
            var shotoku = data.Shotoku;
            // Only the smaller of the two counts is written. For example, 5 details and 4 rows
            // fill rows 0–3 and drop the fifth, although the caller takes the 別紙明細 path in that
            // case.
            for (var i = 0; i < this.SmallerCount(shotoku.明細.Count, data.Page2Main.所得内訳.Count); ++i)
            {
                data.Page2Main.所得内訳[i].種類.Value = shotoku.明細[i].所得の種類;
                data.Page2Main.所得内訳[i].AsV90().種目 = shotoku.明細[i].種目; // 普通の第二表は使わない
                // Name and address are joined with a space and then trimmed. A missing address
                // yields the name alone, for example "A " becomes "A".
                data.Page2Main.所得内訳[i].場所又は名称.Value = string.Format("{0} {1}", shotoku.明細[i].氏名.Value, shotoku.明細[i].住所.Value ?? string.Empty).Trim(); // 普通の第二表は使った。
                // The e-Tax fields keep the two parts apart: the trimmed address goes to
                // 種目_所得の生ずる場所_eTax and the name to 氏名_名称_eTax.
                data.Page2Main.所得内訳[i].AsV30().種目_所得の生ずる場所_eTax = (shotoku.明細[i].住所.Value ?? string.Empty).Trim();
                data.Page2Main.所得内訳[i].AsV30().氏名_名称_eTax = shotoku.明細[i].氏名.Value;
                data.Page2Main.所得内訳[i].収入金額 = shotoku.明細[i].収入金額;
                data.Page2Main.所得内訳[i].源泉徴収税額 = shotoku.明細[i].源泉徴収税額;
                data.Page2Main.AsV20().所得内訳_申告分離課税に該当する[i].申告分離課税に該当する = shotoku.明細[i].申告分離課税に該当する_Check;
            }
        }
        
        /// <summary>
        /// 第二表「所得の内訳」
        /// </summary>
        /// <param name="data">申告書Bデータ</param>
        private void 所得の内訳_源泉徴収税額(申告書B_V2_0 data)
        {
            var shotoku = data.Shotoku;

            // The flag is only ever raised here, never lowered. Once the detail count has exceeded
            // the row count, the flag stays true on later runs even if details are removed.
            if (shotoku.明細.Count > data.Page2Main.所得内訳.Count)
            {
                shotoku.所得の内訳書に必要な項目を入力する = true;
            }

            // Clearing first ensures that rows from an earlier run do not survive when fewer
            // details are written, or when only row 0 receives the label.
            this.Clear所得の内訳(data);
            // 4行以上に達した場合か、所得の内訳書形式の場合は「別紙明細」にする
            if (shotoku.明細.Count > 0 && (shotoku.所得の内訳書形式 || shotoku.所得の内訳書に必要な項目を入力する))
            {
                // Only row 0 gets the label, in both the printed 種類 and the e-Tax name field; the
                // other rows stay blank from the clear above.
                data.Page2Main.所得内訳[0].種類.Value = 別紙明細;
                data.Page2Main.所得内訳[0].AsV30().氏名_名称_eTax = 別紙明細;
            }
            else
            {
                this.Set所得の内訳(data);
            }

            // 源泉徴収税額
            var collects = shotoku.明細.ToList().Select(q => q.源泉徴収税額).ToArray();
            data.Page2Main.所得内訳_源泉徴収税額_計 = ShinkokushoBSumUpModelBase.Sum(collects);
        }

        /// <summary>
        /// Returns the smaller count; when both counts are equal it returns b, which has the same
        /// value.
        /// </summary>
        private int SmallerCount(int a, int b)
        {
            if (a >= b)
            {
                return b;
            }
            return a;
        }
        #endregion

        #region 事業専従者に関する事項

        /// <summary>
        /// 「事業専従者に関する事項」
        /// </summary>
        /// <param name="data">申告書Bデータ</param>
        private void 事業専従者に関する事項(申告書B_V2_0 data, bool isEtax)
        {
            // Clears only the main page's rows, then reads the non-empty members through
            // Get事業専従者明細.
            this.Clear事業専従者に関する事項(data);
            var members = Get事業専従者明細(data.申告書B_ダイアログ.事業専従者);

            // On paper, more members than one page's row count collapses the list to 別紙明細 in row
            // 0. For e-Tax the list is never collapsed and is spread across as many pages as
            // needed.
            if (!isEtax && 
                data.Page2Main.AsV60().事業専従者_V2_totalDigits < members.Count)
            {
                data.Page2Main.AsV60().事業専従者_V2[0].氏名.Value = 別紙明細;
            }
            else if (0 < members.Count)
            {
                // ページ数を計算
                data.SetNumPage2(this.Get第二表ページ数(members.Count,
                    data.Page2Main.AsV60().事業専従者_V2_totalDigits));

                var cnt1 = 0; // 現在のページ位置
                var cnt2 = 0; //  ページ内位置
                foreach (var member in members)
                {
                    data.Page2[cnt1].AsV60().事業専従者_V2[cnt2].氏名.Value = member.氏名.Value;
                    data.Page2[cnt1].AsV60().事業専従者_V2[cnt2].続柄.Value = member.続柄.Value;
                    data.Page2[cnt1].AsV60().事業専従者_V2[cnt2].生年月日 = member.生年月日;
                    data.Page2[cnt1].AsV60().事業専従者_V2[cnt2].専従者給与額 = member.専従者給与額;
                    data.Page2[cnt1].AsV60().事業専従者_V2[cnt2].仕事内容 = member.仕事内容;
                    if (member.従事月数.HasValue)
                    {
                        var workmonths = member.従事月数.Value;
                        // The {0, 4} format right-aligns the month count in four characters, so 12
                        // becomes "  12か月".
                        data.Page2[cnt1].AsV60().事業専従者_V2[cnt2].従事月数 = string.Format("{0, 4}か月", workmonths);
                    }
                    else
                    {
                        data.Page2[cnt1].AsV60().事業専従者_V2[cnt2].従事月数 = string.Empty;
                    }
                    if (data.Page2[cnt1].AsV60().事業専従者_V2[cnt2] != null)
                    {
                        data.Page2[cnt1].AsV60().事業専従者_V2[cnt2].AsV20().個人番号.Value
                            = member.AsV40().個人番号.Value;
                    }
                    ++cnt2;
                    // After the last row of a page the cursor moves to row 0 of the next page.
                    // With 3 rows per page, the fourth member lands on page 1 row 0, which relies
                    // on SetNumPage2 having created that page.
                    if (cnt2 >= data.Page2Main.AsV60().事業専従者_V2_totalDigits)
                    {
                        ++cnt1;
                        cnt2 = 0;
                    }
                }
            }

            // 給与給与計
            data.Page2Main.AsV60().事業専従者_専従者給与_計 = data.申告書B_ダイアログ.事業専従者.専従者給与_計;
        }

        /// <summary>
        /// メインの事業専従者データを項目クリアします
        /// </summary>
        /// <param name="data">申告書Bデータ</param>
        private void Clear事業専従者に関する事項(申告書B_V2_0 data)
        {
            // Only Page2Main is cleared; rows on the extra pages are simply overwritten by the
            // loop in the caller.
            for (var i = 0; i < data.Page2Main.AsV60().事業専従者_V2.Count; ++i)
            {
                data.Page2Main.AsV60().事業専従者_V2[i].氏名.Value = string.Empty;
                data.Page2Main.AsV60().事業専従者_V2[i].生年月日 = null;
                data.Page2Main.AsV60().事業専従者_V2[i].続柄.Value = string.Empty;
                data.Page2Main.AsV60().事業専従者_V2[i].従事月数 = string.Empty;
                data.Page2Main.AsV60().事業専従者_V2[i].仕事内容 = string.Empty;
                data.Page2Main.AsV60().事業専従者_V2[i].専従者給与額 = null;
                data.Page2Main.AsV60().事業専従者_V2[i].AsV20().個人番号.Value = string.Empty;
            }
        }

        /// <summary>
        /// 事業専従者の印刷用 明細に転記する
        /// </summary>
        /// <param name="data"></param>
        private void 事業専従者に関する事項_印刷用(申告書B_V2_0 data)
        {
            // The print copy has no paging and no 別紙明細 fallback. Every non-empty member is written
            // by index, so 事業専従者_印刷_V2 must have at least as many rows as there are members.
            this.Clear事業専従者に関する事項_印刷用(data);
            var members = Get事業専従者明細(data.申告書B_ダイアログ.事業専従者);

            for (var i = 0; i < members.Count; ++i)
            {
                var member = members[i].AsV40();
                var 転記先明細 = data.Page2Main.AsV60().事業専従者_印刷_V2[i];
                転記先明細.氏名.Value = member.氏名.Value;
                転記先明細.生年月日 = member.生年月日;
                転記先明細.続柄.Value = member.続柄.Value;
                if (member.従事月数.HasValue)
                {
                    var workingMonth = member.従事月数.Value;
                    転記先明細.従事月数 = string.Format("{0, 4}か月", workingMonth);
                }
                else
                {
                    転記先明細.従事月数 = string.Empty;
                }
                転記先明細.仕事内容 = member.仕事内容;
                転記先明細.専従者給与額 = member.専従者給与額;
                転記先明細.個人番号.Value = member.個人番号.Value;
            }

            // 専従者給与_計
            data.Page2Main.AsV60().事業専従者_専従者給与_計_印刷 = data.申告書B_ダイアログ.事業専従者.専従者給与_計;
        }

        /// <summary>
        /// 事業専従者の印刷用 明細をクリアする
        /// </summary>
        /// <param name="data"></param>
        private void Clear事業専従者に関する事項_印刷用(申告書B_V2_0 data)
        {
            var count = data.Page2Main.AsV60().事業専従者_印刷_V2.Count;
            for (var i = 0; i < count; ++i)
            {
                var 消去対象明細 = data.Page2Main.AsV60().事業専従者_印刷_V2[i];
                消去対象明細.氏名.Value = string.Empty;
                消去対象明細.生年月日 = null;
                消去対象明細.続柄.Value = string.Empty;
                消去対象明細.従事月数 = string.Empty;
                消去対象明細.仕事内容 = string.Empty;
                消去対象明細.専従者給与額 = null;
                消去対象明細.個人番号.Value = string.Empty;
            }
        }

        /// <summary>
        /// Picks the member list according to the dialog's concrete version, testing V4_0 before
        /// V3_0. Only the V4_0 branch drops blank rows; the V3_0 branch copies the first
        /// 専従者給与内訳_totalDigits rows as they are. Any other version gets the dialog's own collection
        /// back rather than a new one.
        /// </summary>
        public static ObservableCollection<申告書B_ダイアログ事業専従者専従者給与内訳>
            Get事業専従者明細(申告書B_ダイアログ事業専従者 data)
        {
            if (data is 申告書B_ダイアログ事業専従者_V4_0)
            { // eTaxの事業専従者だった
                var observable = new ObservableCollection<申告書B_ダイアログ事業専従者専従者給与内訳>();
                for(var i = 0; i < data.AsV40().専従者給与内訳_V4_0_totalDigits; ++i)
                {
                    var member = data.AsV40().専従者給与内訳[i];
                    if (!Is事業専従者に関する事項Empty(member))
                    {
                        observable.Add(member);
                    }
                }
                return observable;
            }

            if (data is 申告書B_ダイアログ事業専従者_V3_0)
            { // v3.0事業専従者だった
                var observable = new ObservableCollection<申告書B_ダイアログ事業専従者専従者給与内訳>();
                for (var i = 0; i < data.AsV30().専従者給与内訳_totalDigits; ++i)
                {
                    observable.Add(data.AsV30().専従者給与内訳[i]);
                }
                return observable;
            }

            return data.専従者給与内訳;
        }


        /// <summary>
        /// 事業専従者がEmptyかどうか、見る
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private static bool Is事業専従者に関する事項Empty(申告書B_ダイアログ事業専従者専従者給与内訳 data)
        {
            // A row counts as empty only when all six fields are blank.
            var isEmpty = string.IsNullOrEmpty(data.氏名.Value) && // 氏名
                !data.生年月日.HasValue &&
                string.IsNullOrEmpty(data.続柄.Value) &&
                !data.従事月数.HasValue &&
                string.IsNullOrEmpty(data.仕事内容) &&
                !data.専従者給与額.HasValue;

            // For V4_0 rows, the personal number is checked only when the six fields are already
            // blank. A row holding nothing but a 個人番号 is therefore kept.
            if (isEmpty && data is 申告書B_ダイアログ事業専従者専従者給与内訳_V4_0)
            {
                isEmpty = string.IsNullOrEmpty(data.AsV40().個人番号.Value);
            }

            return isEmpty;
        }

        #endregion

        #region 雑損控除、社会保険生命地震寄附配偶者扶養の控除

        /// <summary>
        /// 雑損控除
        /// </summary>
        private void 雑損控除(申告書B_V2_0 data)
        {
            // Damage-loss fields are copied one to one from the dialog, with no computation.
            data.Page2Main.雑損控除_損害の原因 = data.申告書B_ダイアログ.雑損控除.損害情報.原因;

            // 改正：令和２年分以降
            // 損害年月日を入力すると「(令和xx年x月」を表示するプロパティに変更
            data.Page2Main.雑損控除_損害年月日 = data.申告書B_ダイアログ.雑損控除.損害情報.損害月日;

            data.Page2Main.雑損控除_損害を受けた資産の種類 = data.申告書B_ダイアログ.雑損控除.損害情報.種類等;
            data.Page2Main.雑損控除_損害金額 = data.申告書B_ダイアログ.雑損控除.雑損控除額.損害金額;
            data.Page2Main.雑損控除_補てん対象額 = data.申告書B_ダイアログ.雑損控除.雑損控除額.補てん額;
            data.Page2Main.雑損控除_災害関連支出額 = data.申告書B_ダイアログ.雑損控除.雑損控除額.災害関連支出額;
        }
        #endregion

        #region 「社会保険料小規模企業共済等掛金の控除」
        /// <summary>
        /// 「社会保険料小規模企業共済等掛金の控除」 
        /// </summary>
        /// <param name="data">申告書Bデータ</param>
        private void 社会保険料小規模企業共済等掛金の控除(申告書B_V2_0 data)
        {
            // Builds rows in a fixed order and then fits them to the form's row count: the
            // withholding-slip amount first, then one row per distinct certificate type, then one
            // row per small-business-mutual-aid certificate that has a payment.
            var v10 = data.AsV100();
            var list = new List<申告書BPage2社会保険料控除_V9>();
            if (v10.社会保険料情報 != null)
            {
                if (v10.社会保険料情報.源泉徴収票の金額 != null)
                {
                    list.Add(new 申告書BPage2社会保険料控除_V9
                    {
                        種類 = 源泉徴収票分,
                        支払保険料 = v10.社会保険料情報.源泉徴収票の金額,
                        うち年末調整等以外 = null
                    });
                }
                // Distinct keeps the first-seen order of types, and each type's row sums every
                // certificate of that type.
                foreach (var name in v10.社会保険料情報.証明書記載事項.Select(x => x.種類).Distinct())
                {
                    var add = new 申告書BPage2社会保険料控除_V9();
                    add.種類 = name;
                    add.支払保険料 = v10.社会保険料情報.証明書記載事項
                        .Where(x => x.種類 == name).Sum(x => x.支払保険料);
                    // For certificate rows, the not-year-end-adjusted amount is set to the row's
                    // full sum.
                    add.AsV90().うち年末調整等以外 = add.支払保険料;
                    list.Add(add);
                }
            }
            if (v10.小規模企業共済情報 != null)
            {
                // Mutual-aid certificates without a 支払掛金 are skipped; each remaining one becomes
                // its own row with no merging by type.
                foreach (var add in v10.小規模企業共済情報.証明書記載事項.Where(x => x.支払掛金.HasValue))
                {
                    list.Add(new 申告書BPage2社会保険料控除_V9()
                    {
                        種類 = add.種類,
                        支払保険料 = add.支払掛金,
                        うち年末調整等以外 = add.支払掛金,
                    });
                }
            }

            // Overflow keeps the first N−1 rows and merges the rest into one "その他" row. For
            // example, with N = 4 and 6 rows, indices 3–5 are summed, the label reads "その他（3 件分）",
            // the list is cut to 3 and the merged row is appended, making 4.
            if (list.Count > 申告書BPage2_V13.社会保険料小規模企業共済等掛金の控除_項目数)
            {
                // 欄に収まらない分を「その他」として合算する
                var others = new 申告書BPage2社会保険料控除_V9();
                others.支払保険料 = 0M;
                for (var i = 申告書BPage2_V13.社会保険料小規模企業共済等掛金の控除_項目数 - 1; i < list.Count; ++i)
                {
                    others.支払保険料 += list[i].支払保険料;
                }
                others.うち年末調整等以外 = others.支払保険料;
                others.種類 = string.Format("その他（{0} 件分）", list.Count - (申告書BPage2_V13.社会保険料小規模企業共済等掛金の控除_項目数 - 1));
                while (list.Count > 申告書BPage2_V13.社会保険料小規模企業共済等掛金の控除_項目数 - 1)
                {
                    list.Remove(list.Last());
                }
                list.Add(others);
            }
            else
            {
                // Padding with empty rows lets the copy loop below index all N rows, and blanks
                // rows that held values on an earlier run.
                while (list.Count < 申告書BPage2_V13.社会保険料小規模企業共済等掛金の控除_項目数)
                {
                    list.Add(new 申告書BPage2社会保険料控除_V9());
                }
            }

            // Exactly N rows are copied, so every 社会保険料控除 row on the main page is overwritten on
            // each run.
            for (int i = 0; i < 申告書BPage2_V13.社会保険料小規模企業共済等掛金の控除_項目数; ++i)
            {
                var src = list[i];
                var dst = data.Page2Main.社会保険料控除[i].AsV90();
                dst.種類 = src.種類;
                dst.支払保険料 = src.支払保険料;
                dst.うち年末調整等以外 = src.うち年末調整等以外;
            }
        }
        #endregion

        #region 生命保険料控除

        /// <summary>
        /// 第二表「生命保険料控除」
        /// </summary>
        /// <param name="data">申告書Bデータ</param>
        private void 生命保険料控除(申告書B_V2_0 data)
        {
            生命保険料情報 dataModel = data.AsV100().生命保険料情報;
            var dst = data.Page2Main.AsV90();

            // With no life-insurance data, the withholding-slip flag is turned off and every total
            // is cleared.
            if (dataModel == null)
            {
                dst.生命保険料控除_源泉徴収票の金額を入力する = false;
                dst.生命保険料控除_一般_計 = null;
                dst.生命保険料控除_個人年金_計 = null;
                dst.生命保険料控除_一般_計_新 = null;
                dst.生命保険料控除_個人年金_計_新 = null;
                dst.生命保険料控除_介護医療_計_新 = null;
                dst.生命保険料控除_一般_うち年末調整等以外_新 = null;
                dst.生命保険料控除_一般_うち年末調整等以外 = null;
                dst.生命保険料控除_個人年金_うち年末調整等以外_新 = null;
                dst.生命保険料控除_個人年金_うち年末調整等以外 = null;
                dst.生命保険料控除_介護医療_うち年末調整等以外_新 = null;
                return;
            }

            dst.生命保険料控除_源泉徴収票の金額を入力する = dataModel.源泉徴収票の入力;

            // When the withholding-slip amount is used, only the flag is kept and all category
            // totals are cleared.
            if (dataModel.源泉徴収票の入力)
            {
                dst.生命保険料控除_一般_計 = null;
                dst.生命保険料控除_個人年金_計 = null;
                dst.生命保険料控除_一般_計_新 = null;
                dst.生命保険料控除_個人年金_計_新 = null;
                dst.生命保険料控除_介護医療_計_新 = null;
                dst.生命保険料控除_一般_うち年末調整等以外_新 = null;
                dst.生命保険料控除_一般_うち年末調整等以外 = null;
                dst.生命保険料控除_個人年金_うち年末調整等以外_新 = null;
                dst.生命保険料控除_個人年金_うち年末調整等以外 = null;
                dst.生命保険料控除_介護医療_うち年末調整等以外_新 = null;
            }
            else
            {
                // Each of the five categories is summed separately, so old-contract and
                // new-contract totals never mix.
                decimal? newIppan = null, newIppanAifter = null;
                区分毎の生命保険料集計(dataModel, Data.生命保険料の区分.一般新契約, ref newIppan, ref newIppanAifter);
                decimal? ippan = null, ippanAfter = null;
                区分毎の生命保険料集計(dataModel, Data.生命保険料の区分.一般旧契約, ref ippan, ref ippanAfter);
                decimal? newKojin = null, newKojinAfter = null;
                区分毎の生命保険料集計(dataModel, Data.生命保険料の区分.個人年金新契約, ref newKojin, ref newKojinAfter);
                decimal? kojin = null, kojinAfter = null;
                区分毎の生命保険料集計(dataModel, Data.生命保険料の区分.個人年金旧契約, ref kojin, ref kojinAfter);
                decimal? newKaigo = null, newKaigoAfter = null;
                区分毎の生命保険料集計(dataModel, Data.生命保険料の区分.介護医療新契約, ref newKaigo, ref newKaigoAfter);
                dst.生命保険料控除_一般_計 = ippan;
                dst.生命保険料控除_個人年金_計 = kojin;
                dst.生命保険料控除_一般_計_新 = newIppan;
                dst.生命保険料控除_個人年金_計_新 = newKojin;
                dst.生命保険料控除_介護医療_計_新 = newKaigo;
                dst.生命保険料控除_一般_うち年末調整等以外_新 = newIppanAifter;
                dst.生命保険料控除_一般_うち年末調整等以外 = ippanAfter;
                dst.生命保険料控除_個人年金_うち年末調整等以外_新 = newKojinAfter;
                dst.生命保険料控除_個人年金_うち年末調整等以外 = kojinAfter;
                dst.生命保険料控除_介護医療_うち年末調整等以外_新 = newKaigoAfter;
            }
        }

        /// <summary>
        /// 区分毎に支払保険料合計を算出する。
        /// </summary>
        /// <param name="dataModel"></param>
        /// <param name="kbn"></param>
        /// <param name="合計"></param>
        /// <param name="年調以外"></param>
        private void 区分毎の生命保険料集計(生命保険料情報 dataModel, 生命保険料の区分 kbn,
            ref decimal? 合計, ref decimal? 年調以外)
        {
            // Both outputs start as null and stay null when the category has no certificate. This
            // lets the form show a blank rather than zero.
            合計 = null;
            年調以外 = null;
            var collects = dataModel.証明書記載事項.Where(x => x.区分 == kbn);
            if (collects.Count() > 0)
            {
                合計 = 0.0M;
                // The not-year-end-adjusted total starts at zero only if at least one certificate
                // was not year-end adjusted. For example, 30000 adjusted plus 20000 not adjusted
                // gives 合計 50000 and 年調以外 20000, while all-adjusted leaves 年調以外 null.
                if (collects.Any(x => x.年末調整 == 年末調整等での申告.年末調整等ではない))
                {
                    年調以外 = 0.0M;
                }
                foreach (var add in collects)
                {
                    合計 = 合計 + add.支払保険料;
                    if (add.年末調整 == 年末調整等での申告.年末調整等ではない)
                    {
                        年調以外 = 年調以外 + add.支払保険料;
                    }
                }
            }
        }

        #endregion

        #region 地震保険料控除

        /// <summary>
        /// 第二表「地震保険料控除」
        /// </summary>
        /// <param name="data">申告書Bデータ</param>
        private void 地震保険料控除(申告書B_V2_0 data)
        {
            var dataModel = data.AsV100().地震保険料情報;
            var dst = data.Page2Main.AsV90();

            // With no earthquake-insurance data, the flag is turned off and the four totals are
            // cleared.
            if (dataModel == null)
            {
                dst.地震保険料控除_源泉徴収票の金額を入力する = false;
                dst.地震保険料控除_地震保険_計 = null;
                dst.地震保険料控除_旧長期損害_計 = null;
                dst.地震保険料控除_地震保険_うち年末調整等以外 = null;
                dst.地震保険料控除_旧長期損害_うち年末調整等以外 = null;
                return;
            }
            dst.地震保険料控除_源泉徴収票の金額を入力する = dataModel.源泉徴収票の入力;


            // With no certificates, or when the withholding slip is used, the totals stay blank
            // and 地震保険料控除Model is not called.
            if (dataModel.証明書記載事項.Count == 0 || dataModel.源泉徴収票の入力)
            {
                dst.地震保険料控除_地震保険_計 = null;
                dst.地震保険料控除_旧長期損害_計 = null;
                dst.地震保険料控除_地震保険_うち年末調整等以外 = null;
                dst.地震保険料控除_旧長期損害_うち年末調整等以外 = null;
                return;
            }

            // The totals come from 地震保険料控除Model.地震保険料控除額 over the whole data model and are copied
            // field by field.
            var result = 地震保険料控除Model.地震保険料控除額(dataModel);

            dst.地震保険料控除_地震保険_計 = result.地震保険料_計;
            dst.地震保険料控除_旧長期損害_計 = result.旧長期損害保険料_計;
            dst.地震保険料控除_地震保険_うち年末調整等以外 = result.地震保険料_うち年末調整等以外;
            dst.地震保険料控除_旧長期損害_うち年末調整等以外 = result.旧長期損害保険料_うち年末調整等以外;
        }
        #endregion

        #region 寄附金控除


        /// <summary>
        /// 第二表「寄附金控除」
        /// </summary>
        /// <param name="data">申告書Bデータ</param>
        private void 寄附金控除(申告書B_V2_0 data)
        {
            var dataModel = data.AsV100().寄附金情報;
            var dst = data.Page2Main.AsV90();
            // Missing or empty donation data clears the location, name and amount.
            if (dataModel == null || dataModel.証明書記載事項.Count == 0)
            {
                data.Page2Main.寄附先の所在地 = null;
                data.Page2Main.寄附先の名称 = null;
                data.Page2Main.寄附金額 = null;
                return;
            }

            // When donations name more than one distinct location, the first certificate's
            // location is shown followed by "ほか". For example, locations X and Y give "Xほか"; the
            // name check below works independently.
            if (dataModel.証明書記載事項.Select(x => x.所在地).Distinct().Count() > 1)
            {
                data.Page2Main.寄附先の所在地 = string.Format("{0}ほか", dataModel.証明書記載事項.First().所在地);
            }
            else
            {
                data.Page2Main.寄附先の所在地 = dataModel.証明書記載事項.First().所在地;
            }

            if (dataModel.証明書記載事項.Select(x => x.名称).Distinct().Count() > 1)
            {
                data.Page2Main.寄附先の名称 = string.Format("{0}ほか", dataModel.証明書記載事項.First().名称);
            }
            else
            {
                data.Page2Main.寄附先の名称 = dataModel.証明書記載事項.First().名称;
            }

            // The amount sums every certificate, not only the one whose location and name are
            // shown.
            data.Page2Main.寄附金額 = dataModel.証明書記載事項.Sum(x => x.金額);
        }
        #endregion

        #region 配偶者控除
        /// <summary>
        /// 配偶者控除して
        /// </summary>
        /// <param name="data">申告書Bデータ.</param>
        /// <returns>配偶者控除している場合はtrue; それ以外はfalse.</returns>
        internal static bool 配偶者控除あるいは配偶者特別控除か(申告書B_V2_0 data)
        {
            // 配偶者控除
            var is配偶者控除 = false;
            // The spouse deduction counts as present when the first page's amount is above zero.
            Amount タックスによる控除額計_配偶者 = data.Page1.差引金額.配偶者控除_21;
            if (タックスによる控除額計_配偶者 > (Amount)0.0M)
            {
                is配偶者控除 = true;
            }

            // Writes the check box as a side effect, so each caller of this method also updates
            // both check boxes on Page2Main.
            data.Page2Main.配偶者控除_配偶者控除 = is配偶者控除;

            // 配偶者特別控除
            var is配偶者特別控除 = false;
            Amount タックスによる控除額の計_配偶者特別 = data.Page1.差引金額.配偶者特別控除_22;
            if (タックスによる控除額の計_配偶者特別 > (Amount)0.0M)
            {
                is配偶者特別控除 = true;
            }
            data.Page2Main.配偶者控除_配偶者特別控除 = is配偶者特別控除;

            // Returns true when either amount is above zero.
            return is配偶者控除 || is配偶者特別控除;
        }

        /// <summary>
        /// Fills the spouse block from the personal-details board, or blanks it when the spouse
        /// does not qualify under 配偶者が転記対象か. A qualifying spouse falls into one of three cases.
        /// 住宅特個 gives only the personal number and the overseas flag. Not adjusted gives the
        /// number, disability, residence and 同一生計 flags. Adjusted without 住宅特個 gives name, birth
        /// date and classification only.
        /// </summary>
        internal static void 配偶者
            (申告書B_V2_0 data)
        {
            var dst_name = string.Empty;
            DateTime? dst_birth = null;
            var dst_kokusai = string.Empty;
            var dst_国外 = false;
            bool? dst_障害者 = null;
            bool? dst_特別障害者 = null;
            bool? dst_国外居住_年調 = null;
            bool? dst_住民税_同一 = null;
            bool? dst_住民税_別居 = null;
            bool? dst_その他_調整 = null;
            bool? dst_住宅特個 = null;
            Decimal? dst_その他区分 = null;

            // The return value is discarded. The call is made for its side effect of writing the
            // two deduction check boxes.
            配偶者控除あるいは配偶者特別控除か(data);
            var 配偶者 = data.申告書B_スライディングボード.本人該当事項等_V2_0.配偶者.AsV130();
            if (配偶者が転記対象か(data))
            {
                dst_name = 配偶者.氏名.Value;
                dst_birth = 配偶者.生年月日;
                // Both booleans get non-null values here, which the .Value reads on the Get別居欄
                // line rely on.
                dst_その他_調整 = ( 配偶者.調整 == 配偶者扶養親族調整区分.調整あり);
                dst_住宅特個 = (申告書B_扶養_Model.Get住宅特個(配偶者) == Data.住宅特個区分.該当);
                dst_その他区分 = Get配偶者その他区分(配偶者, data);
                dst_住民税_別居 = Get別居欄(dst_住宅特個.Value, dst_その他_調整.Value, ((申告書B_ダイアログ本人該当事項等配偶者_V3_0)配偶者).同居区分, dst_その他区分);

                if (dst_住宅特個 == true)
                {
                    dst_国外 = 申告書B_扶養_Model.Is国外居住(((申告書B_ダイアログ本人該当事項等配偶者_V3_0)配偶者).同居区分);
                    dst_kokusai = ((申告書B_ダイアログ本人該当事項等配偶者_V3_0)配偶者).個人番号.Value;
                }
                else if (dst_その他_調整 == false)
                {
                    dst_kokusai = ((申告書B_ダイアログ本人該当事項等配偶者_V3_0)配偶者).個人番号.Value;
                    // For the spouse, the disability flags also require 障害者控除_制御 to be set.
                    dst_障害者 = (配偶者.障害者控除_制御 && 配偶者.障害者区分 == 障害者区分.その他障害者);
                    dst_特別障害者 = (配偶者.障害者控除_制御 && 配偶者.障害者区分 == 障害者区分.特別障害者);
                    dst_国外 = 申告書B_扶養_Model.Is国外居住(((申告書B_ダイアログ本人該当事項等配偶者_V3_0)配偶者).同居区分);
                    dst_国外居住_年調 = (((申告書B_ダイアログ本人該当事項等配偶者_V3_0)配偶者).同居区分 == 同居区分.国外居住);
                    dst_住民税_同一 = 同一生計配偶者かどうか(data);
                }
            }

            // All twelve fields are written whether or not the spouse qualified, so a
            // non-qualifying spouse clears values from an earlier run.
            var dst = data.Page2Main.AsV130();
            dst.配偶者控除_氏名.Value = dst_name;
            dst.配偶者控除_生年月日 = dst_birth;
            dst.配偶者控除_個人番号.Value = dst_kokusai;
            dst.配偶者控除_国外居住 = dst_国外;
            dst.配偶者_障害者 = dst_障害者;
            dst.配偶者_特別障害者 = dst_特別障害者;
            dst.配偶者_国外居住_年調 = dst_国外居住_年調;
            dst.配偶者_住民税_同一 = dst_住民税_同一;
            dst.配偶者_住民税_別居 = dst_住民税_別居;
            dst.配偶者_その他_調整 = dst_その他_調整;
            dst.配偶者_住宅特個 = dst_住宅特個;
            dst.配偶者_その他区分 = dst_その他区分;
        }

        /// <summary>
        /// Returns 1, 2 or null. Under 住宅特個, 1 requires adjustment, 給与_カ above 8500000 and spouse
        /// income of at most 480000. Otherwise adjustment alone gives 1. Without adjustment, 2
        /// needs all of the following: 小計_編集 off, 同居区分 通常同居非居住 or 別居, taxpayer total income of at
        /// most 18050000 and spouse income of at most 480000. Missing incomes count as 0, and a
        /// null 給与_カ never compares greater.
        /// </summary>
        private static decimal? Get配偶者その他区分(配偶者_V13 配偶者, 申告書B_V2_0 data)
        {
            if (申告書B_扶養_Model.Get住宅特個(配偶者) == Data.住宅特個区分.該当)
            {
                if (配偶者.調整 == 配偶者扶養親族調整区分.調整あり &&
                  data.Page1.AsV60().収入金額等.AsV90().給与_カ > 8500000 &&
                  配偶者.合計所得金額.GetValueOrDefault() <= 480000)
                {
                    return 1;
                }

            }
            else
            {
                if (配偶者.調整 == 配偶者扶養親族調整区分.調整あり)
                {
                    return 1;
                }

                if (!data.Page1.AsV60().差引金額.AsV90().小計_編集)
                {
                    if (配偶者.同居区分 == Data.同居区分.通常同居非居住 || 配偶者.同居区分 == Data.同居区分.別居)
                    {
                        if (data.Page1.AsV110().合計所得金額.GetValueOrDefault() <= 18050000)
                        {
                            if (配偶者.合計所得金額.GetValueOrDefault() <= 480000)
                            {
                                return 2;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Separate-residence box: always false when not living apart, and true for anyone living
        /// apart without 住宅特個. Under 住宅特個 it is true only when adjusted with その他区分 equal to 1.
        /// </summary>
        private static bool Get別居欄(bool 住宅特個, bool 調整, Data.同居区分 同居, decimal? その他区分)
        {
            if (!申告書B_扶養_Model.Is別居(同居))
            {
                return false;
            }

            if (!住宅特個)
            {
                return true;
            }

            if (調整)
            {
                if (その他区分 == 1.0M)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 配偶者を控除対象配偶者として転記するかどうかを判定します。        /// </summary>
        /// <param name="data">申告書Bデータ</param>
        /// <returns>転記する場合はtrue, それ以外はfalse.</returns>
        internal static bool 配偶者が転記対象か(申告書B_V2_0 data)
        {
            var 配偶者 = data.申告書B_スライディングボード.本人該当事項等_V2_0.配偶者.AsV130();
            if (!申告書B_扶養_Model.IsValidPerson(((申告書B_ダイアログ本人該当事項等配偶者)配偶者).氏名.Value, ((申告書B_ダイアログ本人該当事項等配偶者)配偶者).生年月日))
            {
                return false;
            }

            // 住宅特別個人か、その他調整済み
            if (配偶者.調整 != 配偶者扶養親族調整区分.調整あり &&
                申告書B_扶養_Model.Get住宅特個(配偶者) != Data.住宅特個区分.該当)
            {
                if (!data.Page2Main.AsV90().内訳省略)
                {
                    // This call also rewrites the two deduction check boxes on Page2Main.
                    if (配偶者控除あるいは配偶者特別控除か(data))
                    {
                        return true;
                    }

                    if (同一生計配偶者かどうか(data))
                    {
                        return true;
                    }
                }
                else
                {
                    if (同一生計配偶者かどうか(data) || 申告書B_扶養_Model.Is別居(((申告書B_ダイアログ本人該当事項等配偶者_V3_0)配偶者).同居区分))
                    {
                        return true;
                    }
                }
                return false;
            }

            // 住宅特別個人, もしくはその他調整済みであった。
            if (配偶者.調整 == 配偶者扶養親族調整区分.調整あり)
            {
                if (data.Page1.AsV60().収入金額等.AsV90().給与_カ > 8500000 &&
                    ((申告書B_ダイアログ本人該当事項等配偶者)配偶者).合計所得金額.GetValueOrDefault() <= 480000)
                {
                    return true;
                }
            }
            if (申告書B_扶養_Model.Get住宅特個(配偶者) == Data.住宅特個区分.該当)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 配偶者が同一生計かどうか
        /// </summary>
        /// <param name="data">申告書Bデータ.</param>
        /// <returns>配偶者が同一生計である場合はtrue; それ以外はfalse.</returns>
        internal static bool 同一生計配偶者かどうか(申告書B_V2_0 data)
        {
            // Same-household spouse: requires a valid spouse, the taxpayer's 合計所得金額 from
            // 申告書B_第一表_Model above 10000000, and spouse income of at most 480000 or none entered.
            var 配偶者 = data.申告書B_スライディングボード.本人該当事項等_V2_0.配偶者.AsV90();
            Amount 合計所得金額 = 申告書B_第一表_Model.Get合計所得金額(data.Page1, false);
            if (申告書B_扶養_Model.IsValidPerson(配偶者.氏名.Value, 配偶者.生年月日)
                && 合計所得金額 > 10000000
                && ((((申告書B_ダイアログ本人該当事項等配偶者)配偶者).合計所得金額 <= 480000) ||
                ((申告書B_ダイアログ本人該当事項等配偶者)配偶者).合計所得金額.HasValue == false))
            {
                return true;
            }
            return false;
        }
        #endregion

        #region 扶養親族
        /// <summary>
        /// 扶養親族の領域をクリアする。
        /// </summary>
        /// <param name="data"></param>
        private void Clear扶養親族(申告書B_V2_0 data)
        {
            // Walks every Page2 page, not only the main one, so dependent rows left on extra pages
            // by an earlier run are blanked.
            foreach (var page2 in data.Page2)
            {
                foreach (申告書BPage2扶養親族_V13 fuyo in page2.AsV60().扶養控除_V2)
                {
                    fuyo.氏名.Value = string.Empty;
                    fuyo.続柄.Value = string.Empty;
                    fuyo.生年月日 = null;
                    fuyo.控除額 = null;
                    fuyo.個人番号.Value = string.Empty;
                    fuyo.国外居住 = false;
                    fuyo.国外居住区分 = null;
                    fuyo.障害者 = null;
                    fuyo.特別障害者 = null;
                    fuyo.国外居住_年調 = null;
                    fuyo.住民税_16 = null;
                    fuyo.住民税_別居 = null;
                    fuyo.その他_調整 = null;
                    fuyo.住宅特個 = null;
                    fuyo.その他区分 = null;
                }
            }
        }

        /// <summary>
        /// 第二表「扶養親族」のリストボックスのアイテムを返します。
        /// </summary>
        /// <param name="data">申告書Bデータ</param>
        /// <returns>氏名紐付け情報型項目.</returns>
        public static List<扶養親族_V13> Get転記対象親族(申告書B_V2_0 data)
        {
            // A missing 給与_カ is treated as 0 for the adjustment test.
            var 給与カ = data.Page1.AsV60().収入金額等.AsV90().給与_カ ?? 0M;
            var fuyoShinzoku = new List<扶養親族_V13>();
            // Keeps the board's order. Only entries with a valid name and birth date are
            // considered.
            foreach (扶養親族_V13 added in data.申告書B_スライディングボード.本人該当事項等_V2_0.扶養親族_V2_0)
            {
                // 申告書Ｂ(第二表）の転記する条件の判定(標準or特別or国外or住特個)
                if (申告書B_扶養_Model.IsValidPerson(added.氏名.Value, added.生年月日))
                {
                    // 調整
                    var 調整 = added.AsV90().調整;
                    // Ordinary dependents, with no adjustment and no 住宅特個, are all included unless
                    // 内訳省略 is on. In that case only those under 16 or living apart are included.
                    if (調整 != 配偶者扶養親族調整区分.調整あり
                        && 申告書B_扶養_Model.Get住宅特個(added) != Data.住宅特個区分.該当)
                    {
                        if (data.Page2Main.AsV90().内訳省略)
                        {
                            // 扶養親族が添付省略
                            if (扶養親族_16歳未満か(added.生年月日) || 申告書B_扶養_Model.Is別居(((申告書B_ダイアログ本人該当事項等扶養親族_V3_0)added).同居区分))
                            {
                                fuyoShinzoku.Add(added);
                            }
                        }
                        else
                        {
                            fuyoShinzoku.Add(added);
                        }
                    }
                    else
                    {
                        // An adjusted dependent needs 給与_カ above 8500000. An adjusted 住宅特個
                        // dependent that fails that test is still included through the next
                        // branch.
                        if (added.AsV90().調整 == 配偶者扶養親族調整区分.調整あり && 給与カ > 8500000)
                        {
                            fuyoShinzoku.Add(added);
                        }
                        else if (申告書B_扶養_Model.Get住宅特個(added) == Data.住宅特個区分.該当)
                        {
                            fuyoShinzoku.Add(added);
                        }
                    }
                }
            }
            return fuyoShinzoku;
        }

        /// <summary>
        /// 生年月日から16歳未満かどうか判定する。
        /// </summary>
        /// <param name="birthDay">生年月日.</param>
        /// <returns>16歳未満の場合はtrue; それ以外はfalse.</returns>
        public static bool 扶養親族_16歳未満か(DateTime? birthDay)
        {
            // Uses the age from 計算ツール_Model.年齢計算 and compares it with 16.
            return 計算ツール_Model.年齢計算(birthDay) < 16;
        }

        /// <summary>
        /// ページ数を計算します。
        /// </summary>
        /// <param name="項目数"></param>
        /// <param name="ページの項目数"></param>
        /// <returns></returns>
        private int Get第二表ページ数(int 項目数, int ページの項目数)
        {
            // A page size of 0 returns 1 so that the division below never divides by zero.
            if (ページの項目数 == 0)
            {
                return 1;
            }
            // Ceiling division: 9 items at 4 per page gives 2 with remainder 1, so 3 pages; 0
            // items gives 0.
            int result = 項目数 / ページの項目数;
            if (項目数 % ページの項目数 != 0)
            {
                ++result;
            }
            return result;
        }

        /// <summary>
        /// 第二表「扶養親族」領域を印刷用に複写します。
        /// </summary>
        /// <param name="data"></param>
        private void 扶養親族(申告書B_V2_0 data, bool isEtax)
        {
            // Clears all dependent rows on every page before rebuilding them.
            var 税金の計算 = data.Page1.AsV110().税金の計算.AsV130();
            this.Clear扶養親族(data);

            var fuyoShinzoku = Get転記対象親族(data);
            // The special-credit head count is recomputed only when the user has not edited it. It
            // runs before the empty-list return, so even with no dependents it is refreshed to
            // cover the taxpayer and spouse.
            if (税金の計算.令和6年分特別税額控除_人数_編集 == false)
            {
                税金の計算.令和6年分特別税額控除_人数 = Get令和6年分特別税額控除人数(data, fuyoShinzoku);
            }
            if (fuyoShinzoku.Count == 0)
            {
                return;
            }

            int setIndex;
            // Four rows per page is fixed here rather than read from the row list; it drives both
            // the paper overflow test and the paging.
            setIndex = 4;
            // On paper, five or more dependents collapse to 別紙明細 in row 0. For e-Tax they are
            // spread over pages, for example 6 dependents fill page 0 rows 0–3 and page 1 rows
            // 0–1.
            if (!isEtax && setIndex < fuyoShinzoku.Count)
            {
                data.Page2Main.AsV60().扶養控除_V2[0].氏名.Value = 別紙明細;
            }
            else
            {
                if (fuyoShinzoku.Count > 0)
                {
                    data.SetNumPage2(this.Get第二表ページ数(fuyoShinzoku.Count, setIndex));

                }
                var page = 0;
                var count = 0;

                foreach (var added in fuyoShinzoku)
                {
                    // The current page's rows are cast to the V13 row type on each pass, and count
                    // selects the row within that page.
                    var shinzokus = Enumerable.Cast<申告書BPage2扶養親族_V13>(data.Page2[page].AsV60().扶養控除_V2).ToList();
                    Set親族に関する事項(added, shinzokus[count], data);

                    // 4件目項目終わりなら（もう入力する項目がなくなったら） 
                    count++;
                    if (count >= setIndex)
                    {
                        page++;
                        count = 0;
                    }
                }
            }
        }

        // 35条6項適用者の人数
        private decimal? Get令和6年分特別税額控除人数(申告書B_V2_0 data, List<扶養親族_V13> fuyoShinzoku)
        {
            decimal? kojin;
            if (data.Page1.AsV110().合計所得金額.GetValueOrDefault() <= 18050000)
            {
                kojin = 1M;  // 納付者本人分
                if (data.Page2Main.AsV130().配偶者_その他区分 == 2M)
                {
                    kojin++;   //配偶者
                }

                foreach (var fuyo in fuyoShinzoku)
                {
                    // Each dependent is run through Set親族に関する事項 on a throwaway row just to obtain
                    // its その他区分. For example, the taxpayer, a spouse with 2 and one of three
                    // dependents with 2 give 3.
                    var uc = new 申告書BPage2扶養親族_V13();
                    Set親族に関する事項(fuyo, uc, data);
                    if (uc.その他区分 == 2M)
                    {
                        kojin++;
                    }
                }
            }
            else
            {
                kojin = null; //　非適用
            }
            return kojin;
        }

        /// <summary>
        /// 第二表、1件ずつの明細に転記する。
        /// </summary>
        /// <param name="src"></param>
        /// <param name="dst"></param>
        /// <param name="data"></param>
        public static void Set親族に関する事項(扶養親族_V13 src, 申告書BPage2扶養親族_V13 dst, 申告書B_V2_0 data)
        {
            // Always writes name, relation, birth date, the adjustment flag, その他区分, the
            // separate-residence box and 住宅特個. Other fields follow the same three cases as the
            // spouse. An adjusted row without 住宅特個 leaves them as they were in dst.
            var 配偶者扶養親族調整は有効 = src.調整 == 配偶者扶養親族調整区分.調整あり;
            var 住特個かどうか = 申告書B_扶養_Model.Get住宅特個(src) == Data.住宅特個区分.該当;
            var 国外居住 = 申告書B_扶養_Model.Is国外居住(((申告書B_ダイアログ本人該当事項等扶養親族_V3_0)src).同居区分);
            dst.氏名.Value = ((申告書B_ダイアログ本人該当事項等扶養親族)src).氏名.Value;
            dst.続柄.Value = ((申告書B_ダイアログ本人該当事項等扶養親族)src).続柄.Value;
            dst.生年月日 = ((申告書B_ダイアログ本人該当事項等扶養親族)src).生年月日;
            dst.その他_調整 = 配偶者扶養親族調整は有効;
            dst.その他区分 = Get親族に関する事項その他区分(src, data);
            dst.住民税_別居 = Get別居欄(住特個かどうか, 配偶者扶養親族調整は有効, ((Data.申告書B_ダイアログ本人該当事項等扶養親族_V3_0)src).同居区分, dst.その他区分);
            dst.住宅特個 = 住特個かどうか;
            if (住特個かどうか)
            {
                dst.個人番号.Value = ((申告書B_ダイアログ本人該当事項等扶養親族_V3_0)src).個人番号.Value;
                // For 住宅特個 dependents, the overseas fields are written only when the dependent
                // lives abroad.
                if (国外居住)
                {
                    dst.国外居住 = 国外居住;
                    dst.国外居住区分 = src.国外居住区分;
                }
            }
            else if (配偶者扶養親族調整は有効 == false)
            {
                dst.個人番号.Value = ((申告書B_ダイアログ本人該当事項等扶養親族_V3_0)src).個人番号.Value;
                dst.障害者 = (((申告書B_ダイアログ本人該当事項等扶養親族)src).障害者区分 == Data.障害者区分.その他障害者);
                dst.特別障害者 = (((申告書B_ダイアログ本人該当事項等扶養親族)src).障害者区分 == Data.障害者区分.特別障害者);
                dst.国外居住_年調 = (((申告書B_ダイアログ本人該当事項等扶養親族_V3_0)src).同居区分 == Data.同居区分.国外居住);
                // The under-16 resident-tax box uses the same age test as the dependent filter.
                dst.住民税_16 = 扶養親族_16歳未満か(((申告書B_ダイアログ本人該当事項等扶養親族)src).生年月日);
                dst.国外居住 = 国外居住;
                dst.国外居住区分 = src.国外居住区分;
            }
        }

        /// <summary>
        /// The dependent's version of the spouse rule, without the 480000 income test. Under 住宅特個,
        /// adjustment with 給与_カ above 8500000 gives 1. Otherwise adjustment gives 1, and with 小計_編集
        /// off, 同居区分 通常同居非居住 or 別居 and taxpayer income of at most 18050000 gives 2. All other cases
        /// give null.
        /// </summary>
        public static decimal? Get親族に関する事項その他区分(扶養親族_V13 src, 申告書B_V2_0 data)
        {
            if (申告書B_扶養_Model.Get住宅特個(src) == Data.住宅特個区分.該当)
            {
                if (src.調整 == Data.配偶者扶養親族調整区分.調整あり &&
                  data.Page1.AsV60().収入金額等.AsV90().給与_カ > 8500000)
                {
                    return 1;
                }

            }
            else
            {
                if (src.調整 == Data.配偶者扶養親族調整区分.調整あり)
                {
                    return 1;
                }

                if (!data.Page1.AsV60().差引金額.AsV90().小計_編集)
                {
                    if (((申告書B_ダイアログ本人該当事項等扶養親族_V3_0)src).同居区分 == Data.同居区分.通常同居非居住 || ((申告書B_ダイアログ本人該当事項等扶養親族_V3_0)src).同居区分 == Data.同居区分.別居)
                    {
                        if (data.Page1.AsV110().合計所得金額.GetValueOrDefault() <= 18050000)
                        {
                            return 2;
                        }
                    }
                }

            }
            return null;
        }
        #endregion

        #region 別居の控除対象配偶者もしくは扶養親族の転記

        /// <summary>
        /// 別居の控除対象配偶者もしくは扶養親族を明細に転記する
        /// </summary>
        /// <param name="data"></param>
        private void 別居の控除対象配偶者もしくは扶養親族の転記(申告書B_V2_0 data)
        {
            // Fills the single "living apart" line with one name and address. A qualifying spouse
            // who lives apart takes priority; otherwise the first dependent living apart is used,
            // and "など" is appended when more than one person is counted.
            申告書BPage2_V2_0 dst = data.Page2Main.AsV20();

            if (dst.別居の控除対象配偶者_編集チェック)
            {
                return; // 「別居の控除対象配偶者等」の直接入力の場合は、
                // 別居の控除対象配偶者もしくは扶養親族の転記は行わない
            }

            string name = string.Empty;
            string jusyouUpper = string.Empty;
            string jusyouUnder = string.Empty;
            bool kokugai = false;
            int count = 0;

            var spouse = data.申告書B_スライディングボード.本人該当事項等_V2_0.配偶者.AsV90();

            // 配偶者の転記処理
            if (配偶者が転記対象か(data) &&
                申告書B_扶養_Model.Is別居(((申告書B_ダイアログ本人該当事項等配偶者_V3_0)spouse).同居区分))
            {
                name = ((申告書B_ダイアログ本人該当事項等配偶者)spouse).氏名.Value;
                jusyouUpper = ((申告書B_ダイアログ本人該当事項等配偶者_V2_0)spouse).別居の場合の住所_上段.Value;
                jusyouUnder = ((申告書B_ダイアログ本人該当事項等配偶者_V2_0)spouse).別居の場合の住所_下段.Value;
                kokugai = 申告書B_扶養_Model.Is国外居住(((申告書B_ダイアログ本人該当事項等配偶者_V3_0)spouse).同居区分);
                // count tracks how many people live apart; it decides whether "など" is appended
                // below.
                count++;
            }

            // 扶養親族の転記処理
            var fuyoShinzoku = Get転記対象親族(data)
                .Where(x => 申告書B_扶養_Model.Is別居(((申告書B_ダイアログ本人該当事項等扶養親族_V3_0)x).同居区分))
                .ToList();
            // The dependent list is filtered from the same Get転記対象親族 result that the dependent
            // section uses, restricted to those living apart.
            if (fuyoShinzoku.Count > 0)
            {
                if (count == 0)
                { // 配偶者がいなかったので、仕方なく代わりに扶養親族を使用
                    name = ((申告書B_ダイアログ本人該当事項等扶養親族)fuyoShinzoku[0]).氏名.Value;
                    jusyouUpper = ((申告書B_ダイアログ本人該当事項等扶養親族_V2_0)fuyoShinzoku[0]).別居の場合の住所_上段.Value;
                    jusyouUnder = ((申告書B_ダイアログ本人該当事項等扶養親族_V2_0)fuyoShinzoku[0]).別居の場合の住所_下段.Value;
                    kokugai = 申告書B_扶養_Model.Is国外居住(((申告書B_ダイアログ本人該当事項等扶養親族_V3_0)fuyoShinzoku[0]).同居区分);
                }

                // Every dependent living apart adds to the count. For example, a spouse living
                // apart plus two such dependents gives 3, so the spouse's name is shown with "など".
                count += fuyoShinzoku.Count;
            }

            if (count > 1)
            {
                // 「など」を付加する
                name = name + "など";
                住所になどを付加する(ref jusyouUpper, ref jusyouUnder);
            }

            // A new name object is built with the existing maxbytes so that the field's length
            // limit carries over.
            dst.別居控除対象者等_氏名 =
                new B表氏名Type() { maxbytes = dst.別居控除対象者等_氏名.maxbytes, Value = name };
            dst.別居控除対象者等_住所_上段 = jusyouUpper;
            dst.別居控除対象者等_住所_下段 = jusyouUnder;
            // The overseas flag follows whichever person supplied the name.
            dst.AsV110().別居控除対象者等_国外 = kokugai;
        }

        /// <summary>
        /// 別居の転記対象かどうか
        /// </summary>
        /// <param name="dokyo"></param>
        /// <param name="name"></param>
        /// <param name="birthday"></param>
        /// <param name="chosei"></param>
        /// <returns></returns>
        private bool Is別居の転記対象かどうか(
            同居区分 dokyo, string name,
            DateTime? birthday, 配偶者扶養親族調整区分? chosei)
        {
            // True only for someone living apart with a valid name and birth date whose adjustment
            // is exactly 指定なし; a null adjustment gives false.
            if (申告書B_扶養_Model.Is別居(dokyo))
            {
                if (申告書B_扶養_Model.IsValidPerson(name, birthday))
                {
                    if (chosei == 配偶者扶養親族調整区分.指定なし)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// 住所に「など」を付加する。
        /// </summary>
        /// <param name="住所_上段"></param>
        /// <param name="住所_下段"></param>
        private void 住所になどを付加する(ref string 住所_上段, ref string 住所_下段)
        {
            // With both lines empty, nothing is appended.
            if (string.IsNullOrEmpty(住所_上段) && string.IsNullOrEmpty(住所_下段))
            {
                return;
            }
            // "など" goes onto the last non-empty line. Upper "A" with lower "B" gives "A" and
            // "Bなど"; upper "A" with an empty lower gives "Aなど".
            if (string.IsNullOrEmpty(住所_下段))
            {
                住所_上段 = 住所_上段 + "など";
            }

            if (!string.IsNullOrEmpty(住所_下段))
            {
                住所_下段 = 住所_下段 + "など";
            }
        }
        #endregion

        #region 小計_編集の転記
        /// <summary>
        /// 小計_編集を転記する。
        /// </summary>
        /// <param name="data"></param>
        private void 小計_編集の転記(申告書B_V2_0 data)
        {
            // 内訳省略 follows 小計_編集 only when the second page is at least V7_0 and the deduction
            // block is at least V8_0; otherwise it is left unchanged. SumUp runs this first
            // because the spouse and dependent rules read 内訳省略.
            if (data.Page2Main is 申告書BPage2_V7_0)
            {
                var dst = data.Page2Main.AsV70();
                if (data.Page1.差引金額 is 申告書BPage1差引金額_V8_0)
                {
                    var house = data.Page1.差引金額.AsV80();
                    dst.内訳省略 = house.小計_編集;
                }
            }
        }
        #endregion

        #region 譲渡一時所得の転記
        /// <summary>
        /// 譲渡一時所得の転記
        /// </summary>
        /// <param name="data"></param>
        private void 譲渡一時所得の転記(申告書B_V2_0 data)
        {
            // Rows 0, 1 and 2 of 雑所得等 are fixed to short-term transfer, long-term transfer and
            // one-time income, so the list must have at least three rows.
            var dst = data.Page2Main;
            var src_jyoto = data.申告書B_ダイアログ.譲渡所得;
            var src_itiji = data.申告書B_ダイアログ.一時所得;
            dst.雑所得等[0].収入金額 = src_jyoto.短期.収入金額;
            dst.雑所得等[0].必要経費 = src_jyoto.短期.取得費等;
            dst.雑所得等[0].差引金額 = src_jyoto.短期.差引金額_通算後;
            // The before-offset amount is kept only when it differs from the after-offset amount,
            // and the difference flag follows from whether it was kept.
            dst.雑所得等[0].AsV90().差引金額通算前 = Get差引金額の通算前(src_jyoto.短期.差引金額_通算前, src_jyoto.短期.差引金額_通算後);
            if (dst.雑所得等[0].AsV90().差引金額通算前 == null)
            {
                dst.雑所得等[0].AsV90().通算前後の差額 = false;
            }
            else
            {
                dst.雑所得等[0].AsV90().通算前後の差額 = true;
            }
            // A row is marked blank when both income and expenses are null, even if 差引金額 has a
            // value.
            if (dst.雑所得等[0].収入金額 == null && dst.雑所得等[0].必要経費 == null)
            {
                dst.雑所得等[0].AsV110().IsBlank = true;
            }
            else
            {
                dst.雑所得等[0].AsV110().IsBlank = false;
            }
            dst.雑所得等[0].所得種類.Value = "譲渡（短期）";

            dst.雑所得等[1].収入金額 = src_jyoto.長期.収入金額;
            dst.雑所得等[1].必要経費 = src_jyoto.長期.取得費等;
            dst.雑所得等[1].差引金額 = src_jyoto.長期.差引金額_通算後;
            dst.雑所得等[1].AsV90().差引金額通算前 = Get差引金額の通算前(src_jyoto.長期.差引金額_通算前, src_jyoto.長期.差引金額_通算後);
            if (dst.雑所得等[1].AsV90().差引金額通算前 == null)
            {
                dst.雑所得等[1].AsV90().通算前後の差額 = false;
            }
            else
            {
                dst.雑所得等[1].AsV90().通算前後の差額 = true;
            }
            if (dst.雑所得等[1].収入金額 == null && dst.雑所得等[1].必要経費 == null)
            {
                dst.雑所得等[1].AsV110().IsBlank = true;
            }
            else
            {
                dst.雑所得等[1].AsV110().IsBlank = false;
            }
            dst.雑所得等[1].所得種類.Value = "譲渡（長期）";

            dst.雑所得等[2].収入金額 = src_itiji.収入金額;
            dst.雑所得等[2].必要経費 = src_itiji.必要経費;
            dst.雑所得等[2].差引金額 = src_itiji.差引金額;
            if (dst.雑所得等[2].収入金額 == null && dst.雑所得等[2].必要経費 == null)
            {
                dst.雑所得等[2].AsV110().IsBlank = true;
            }
            else
            {
                dst.雑所得等[2].AsV110().IsBlank = false;
            }
            dst.雑所得等[2].所得種類.Value = "一時";
            // One-time income has no offset step, so its difference flag is always false.
            dst.雑所得等[2].AsV90().通算前後の差額 = false;
        }

        /// <summary>
        /// 差引金額の通算前データを返す。
        /// </summary>
        /// <param name="通算前"></param>
        /// <param name="通算後"></param>
        /// <returns></returns>
        private decimal? Get差引金額の通算前(decimal? 通算前, decimal? 通算後)
        {
            // Returns null when the two amounts are equal, including when both are null. For
            // example, 500000 before and 300000 after returns 500000, while 300000 and 300000
            // returns null.
            if (通算前 == 通算後)
            {
                // 省略
                return null;
            }
            return 通算前;
        }
        #endregion

        #region Publicメソッド

        /// <summary>
        /// 項目複写するメソッド.
        /// </summary>
        /// <param name="data">申告書Bデータ.</param>
        /// <param name="otherData">外部データ.</param>
        /// <returns>項目複写の結果を返す.</returns>
        public override SumupResult SumUp(Obtato.Kaikei.Shotoku.Data.申告書B_V2_0 data, 外部データ_Model_Base otherData)
        {
            // Runs every section in a fixed order and always reports NoError. 小計_編集の転記 must
            // precede the spouse and dependent steps, and 配偶者 must precede 扶養親族.
            小計_編集の転記(data);
            住所氏名等(data);
            所得の内訳_源泉徴収税額(data);
            事業専従者に関する事項(data, otherData.isEtax);
            事業専従者に関する事項_印刷用(data);
            雑損控除(data);
            社会保険料小規模企業共済等掛金の控除(data);
            生命保険料控除(data);
            地震保険料控除(data);
            寄附金控除(data);
            配偶者(data);
            扶養親族(data, otherData.isEtax);
            別居の控除対象配偶者もしくは扶養親族の転記(data);
            譲渡一時所得の転記(data);
            // The retirement-income section works on the V11 view of the same data object.
            退職所得のある配偶者親族の転記(data.AsV110());
            return SumupResult.NoError;
        }

        #endregion

        internal void 退職所得のある配偶者親族の転記(申告書B_V11 data)
        {
            // Writes to the first Page2 page and creates the list there if it is null.
            申告書BPage2_V11 dst = System.Linq.Enumerable.First(data.Page2).AsV110();

            if (dst.退職所得のある配偶者親族 == null)
            {
                dst.退職所得のある配偶者親族 = new ObservableCollection<退職所得のある配偶者親族明細>();
            }

            var ippan = data.申告書B_スライディングボード.AsV90().本人該当事項等_V2_0;
            var src = data.退職所得配偶者情報;
            // Without retirement-income data, the list and both resident-tax widow flags are
            // cleared.
            if (src == null)
            {
                if (dst.退職所得のある配偶者親族.Count > 0)
                {
                    dst.退職所得のある配偶者親族.Clear();
                }
                dst.住民税上の寡婦 = false;
                dst.住民税上のひとり親 = false;
                return;
            }

            // Values other than the three listed leave both flags as they were.
            switch (src.寡婦ひとり親区分)
            {
                case 寡婦ひとり親控除区分.しない:
                    dst.住民税上の寡婦 = false;
                    dst.住民税上のひとり親 = false;
                    break;
                case 寡婦ひとり親控除区分.寡婦:
                    dst.住民税上の寡婦 = true;
                    dst.住民税上のひとり親 = false;
                    break;
                case 寡婦ひとり親控除区分.ひとり親:
                    dst.住民税上の寡婦 = false;
                    dst.住民税上のひとり親 = true;
                    break;
            }

            var erace = new List<退職所得のある配偶者親族明細>();
            // This amount is read from the board's salary-income section, not from 給与_カ on the
            // first page.
            var is850万Over = data.申告書B_スライディングボード.AsV90().給与所得の金額.給与等の収入金額 > 8500000;
            foreach (var kai in src.退職所得配偶者明細)
            {
                // A 参照先 of -1 means the spouse; the entry is added only when the spouse is marked
                // 控除対象.
                if (kai.転記 && kai.参照先 == -1)
                {
                    var spouse = ippan.配偶者.AsV90();
                    if (spouse.控除対象)
                    {
                        退職所得のある配偶者親族明細 fuyo = this.退職所得者From配偶者(spouse, kai.退職所得金額, kai.調整, is850万Over);
                        erace.Add(fuyo);
                    }
                    continue;
                }
                if (kai.転記)
                {
                    // A transfer entry whose 参照先 is null is skipped entirely.
                    if (kai.参照先 != null)
                    {
                        扶養親族_V9 tuika;
                        try
                        {
                            tuika = ippan.扶養親族_V2_0[(int)kai.参照先].AsV90();
                        }
                        catch (ArgumentOutOfRangeException)
                        {
                            continue; // 本人該当事項等->扶養親族のページにリストで設定されていない => 無視
                        }
                        // For dependents, the total income comes from the retirement entry, while
                        // the spouse path uses the spouse's own total.
                        退職所得のある配偶者親族明細 fuyo = this.退職所得者From親族(tuika, kai.合計所得金額, kai.退職所得金額, kai.調整, is850万Over);
                        erace.Add(fuyo);
                    }
                    continue;
                }

                {
                    // Entries not marked for transfer are built from their own fields.
                    退職所得のある配偶者親族明細 fuyo = this.退職所得者From退職所得者(kai, is850万Over);
                    erace.Add(fuyo);
                }
            }



            // A row must have a name and a birth date. A spouse-type relation (配偶者, 夫, 妻) without
            // adjustment passes at income of at most 1330000; anyone passes at 480000 or less. A
            // missing income counts as 0. For example, a non-adjusted spouse at 1000000 is shown,
            // while a child at 600000 is dropped.
            Predicate<退職所得のある配偶者親族明細> cond = x =>
                {
                    if (string.IsNullOrEmpty(x.氏名))
                    {
                        return false;
                    }

                    if (!x.生年月日.HasValue)
                    {
                        return false;
                    }

                    if (x.続柄 == "配偶者" || x.続柄 == "夫" || x.続柄 == "妻")
                    {
                        if (!x.調整)
                        {
                            if (x.所得金額.GetValueOrDefault() <= 1330000)
                            {
                                return true;
                            }
                        }
                    }

                    if (x.所得金額.GetValueOrDefault() <= 480000)
                    {
                        return true;
                    }

                    return false;
                };
            // The existing collection instance is cleared and refilled rather than replaced.
            dst.退職所得のある配偶者親族.Clear();
            foreach (退職所得のある配偶者親族明細 visible in erace.Where(x => cond(x)))
            {
                dst.退職所得のある配偶者親族.Add(visible);
            }
        }

        /// <summary>
        /// Builds a spouse row. Income is the spouse's total minus retirement income, floored at 0
        /// and set only when either amount exists. For example, 2000000 − 1500000 gives 500000, and
        /// 1000000 − 1500000 gives 0.
        /// </summary>
        internal 退職所得のある配偶者親族明細 退職所得者From配偶者(
            配偶者_V9 src, decimal? 退職所得金額,
            配偶者扶養親族調整区分 調整, bool is850万Over)
        {
            var result = new 退職所得のある配偶者親族明細();
            result.氏名 = ((申告書B_ダイアログ本人該当事項等配偶者)src).氏名.Value;
            result.生年月日 = ((申告書B_ダイアログ本人該当事項等配偶者)src).生年月日;
            result.続柄 = "配偶者";
            if (((申告書B_ダイアログ本人該当事項等配偶者)src).合計所得金額 != null
                || 退職所得金額 != null)
            {
                result.所得金額 = Math.Max(0.0M, (((申告書B_ダイアログ本人該当事項等配偶者)src).合計所得金額 ?? 0M) - (退職所得金額 ?? 0M));
            }

            // 調整 is set only when salary is above 8500000; otherwise it keeps the new object's
            // default value.
            if (is850万Over)
            {
                result.調整 = 調整 == 配偶者扶養親族調整区分.調整あり;
            }

            // Disability flags and the personal number are filled only for rows without
            // adjustment.
            if (result.調整 == false)
            {
                switch (((申告書B_ダイアログ本人該当事項等配偶者)src).障害者区分)
                {
                    case 障害者区分.その他障害者:
                        result.一般障害者 = true;
                        break;
                    case 障害者区分.特別障害者:
                        result.特別障害者 = true;
                        break;
                }
                result.個人番号 = ((申告書B_ダイアログ本人該当事項等配偶者_V3_0)src).個人番号.Value;
            }

            return result;
        }

        /// <summary>
        /// Same as the spouse builder, but the relation comes from the dependent's entry and the
        /// total income comes from the retirement entry passed in.
        /// </summary>
        internal 退職所得のある配偶者親族明細 退職所得者From親族(
            扶養親族_V9 src, decimal? 合計所得金額, decimal? 退職所得金額,
            配偶者扶養親族調整区分 調整, bool is850万Over)
        {
            var result = new 退職所得のある配偶者親族明細();
            result.氏名 = ((申告書B_ダイアログ本人該当事項等扶養親族)src).氏名.Value;
            result.生年月日 = ((申告書B_ダイアログ本人該当事項等扶養親族)src).生年月日;
            result.続柄 = ((申告書B_ダイアログ本人該当事項等扶養親族)src).続柄.Value;
            if (合計所得金額 != null
                || 退職所得金額 != null)
            {
                result.所得金額 = Math.Max(0.0M, (合計所得金額 ?? 0M) - (退職所得金額 ?? 0M));
            }

            if (is850万Over)
            {
                result.調整 = (調整 == 配偶者扶養親族調整区分.調整あり);
            }

            if (result.調整 == false)
            {
                switch (((申告書B_ダイアログ本人該当事項等扶養親族)src).障害者区分)
                {
                    case 障害者区分.その他障害者:
                        result.一般障害者 = true;
                        break;
                    case 障害者区分.特別障害者:
                        result.特別障害者 = true;
                        break;
                }
                result.個人番号 = ((申告書B_ダイアログ本人該当事項等扶養親族_V3_0)src).個人番号.Value;
            }

            return result;
        }

        /// <summary>
        /// Builds the row directly from a retirement entry that is not linked to the board, using
        /// the same income floor and adjustment rule.
        /// </summary>
        internal 退職所得のある配偶者親族明細 退職所得者From退職所得者(
            退職所得配偶者明細 src, bool is850万Over)
        {
            var result = new 退職所得のある配偶者親族明細();
            result.氏名 = src.氏名;
            result.生年月日 = src.生年月日;
            result.続柄 = src.続柄;
            if (src.合計所得金額 != null
                || src.退職所得金額 != null)
            {
                result.所得金額 = Math.Max(0.0M, (src.合計所得金額 ?? 0M) - (src.退職所得金額 ?? 0M));
            }

            if (is850万Over)
            {
                result.調整 = src.調整 == 配偶者扶養親族調整区分.調整あり;
            }

            if (result.調整 == false)
            {
                switch (src.障害者区分)
                {
                    case 障害者区分.その他障害者:
                        result.一般障害者 = true;
                        break;
                    case 障害者区分.特別障害者:
                        result.特別障害者 = true;
                        break;
                }
                result.個人番号 = src.個人番号;
            }

            return result;
        }
    }
}
