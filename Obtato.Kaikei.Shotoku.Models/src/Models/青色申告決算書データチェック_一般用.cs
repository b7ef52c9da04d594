/*
 * Runs the year-end statement checks for the blue-return general form, comparing breakdown totals
 * with statement amounts across pages 1 to 4. 内訳金額のチェック first clears this form's links for
 * B202–B204. The page checks then register or withdraw B202 (per page), B203, B204, C402 and B205
 * through the base class Set/Remove helpers. Finally it copies the resulting failure states back
 * into the data as Bizチェック flags. 印刷エラーのチェック adds this form's own message IDs before falling back
 * to the common check in the base class.
 */
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;


namespace Obtato.Kaikei.Shotoku.Models
{
    /// <summary>
    /// 青色申告決算書のデータチェック(一般用)
    /// </summary>
    public class 青色申告決算書データチェック_一般用 : KessanshoDataCheckBase
    {
        /// <summary>
        /// 控除額チェック失敗時
        /// </summary>
        public override bool 控除額チェック失敗か { get { return お知らせメッセージ一覧.ContainsKey(お知らせメッセージID.A009); } }

        /// <summary>
        /// データチェッククラスインスタンスの初期化を行う
        /// </summary>
        /// <param name="container"></param>
        public 青色申告決算書データチェック_一般用(KessanshoAdapterContainer container)
            : base(container)
        {
            // 帳票名 selects this form's flag in every Set and Remove, so it is assigned before any
            // check can run.
            this.帳票名 = Obtato.Kaikei.Shotoku.Contract.Properties.Resources.帳票名_青色決算申告書_一般用;
        }

        /// <summary>
        /// 帳票毎の内訳金額が決算額と一致するかのチェックを行う
        /// </summary>
        /// <param name="data">帳票データ</param>
        public override void 内訳金額のチェック(System.ComponentModel.INotifyPropertyChanged data)
        {
            // Only 青色申告決算書_一般用 data is accepted; anything else throws ArgumentException.
            if (!(data is 青色申告決算書_一般用)) { throw new ArgumentException(); }
            青色申告決算書_一般用 bdd = (青色申告決算書_一般用)data;

            //データの整合性をチェックする前に、お知らせリンクをクリアする
            this.Clearお知らせリンク(this.お知らせメッセージ一覧, お知らせメッセージID.B202, BOOT_MODULE.青色申告一般用);
            // Old links for this form are cleared so the checks re-add only current locations; the
            // entries and page flags are left for the checks to Set or Remove.
            this.Clearお知らせリンク(this.お知らせメッセージ一覧, お知らせメッセージID.B203, BOOT_MODULE.青色申告一般用);
            this.Clearお知らせリンク(this.お知らせメッセージ一覧, お知らせメッセージID.B204, BOOT_MODULE.青色申告一般用);

            // Order matters: the checks must run before the flags below, which read the messages
            // the checks have just set or removed.
            this._2ページ目データチェック(bdd);
            this._3ページ目データチェック(bdd);
            this.減価償却費のチェック(bdd);
            this.固定資産の期末残高のチェック(bdd.Page4);
            //残金額不同
            bdd.Page1.損益金額_18_Bizチェック = this.減価償却チェック失敗か;
            // 控除額 fails only while A009 is present; no check in this class sets A009.
            bdd.Page1.損益金額_44_Bizチェック = this.控除額チェック失敗か;
            bdd.Page3[0].償却費合計_Bizチェック = this.普通償却チェック失敗か;
        }

        #region 各ページチェックメソッド

        /// <summary>
        /// 2ページ目のデータに不整合があるかチェックする
        /// </summary>
        private void _2ページ目データチェック(青色申告決算書_一般用 data)
        {
            List<string> 発生場所名 = new List<string>();

            // Page3 row i is checked for 地代家賃 only if it exists; a location name is added once per
            // differing row, so names may repeat.
            for (int i = 0; data.Page2.Count > i; i++)
            {
                if (!DecimalIsNullOrEmpty(data.Page2[i].給料賃金_決算額との差額))
                {
                    発生場所名.Add(Resources.発生場所_決算書2_給料賃金の内訳);
                }
                if (!DecimalIsNullOrEmpty(data.Page2[i].専従者給与_決算額との差額))
                {
                    発生場所名.Add(Resources.発生場所_決算書2_専従者給与の内訳);
                }
                if (data.Page3.Count > i && !DecimalIsNullOrEmpty(data.Page3[i].地代家賃_決算額との差額))
                {
                    発生場所名.Add(Resources.発生場所_決算書3_地代家賃の内訳);
                }
                if (!DecimalIsNullOrEmpty(data.Page2[i].貸倒引当金繰入額の計算_決算額との差額))
                {
                    発生場所名.Add(Resources.発生場所_決算書2_貸倒引当金繰入額の計算);
                }
            }
            // Page-2 differences are all outside depreciation, so the depreciation flag is fixed
            // at false and B202_02 never comes from here.
            決算書データチェック結果B202 result = new 決算書データチェック結果B202
            {
                NG発生帳票 = BOOT_MODULE.青色申告一般用,
                NG発生ページ = ERR_PAGE.決算書2ページ,
                NG発生場所名 = 発生場所名,
                減価償却費で不一致を検出したか = false,
                減価償却費以外で不一致を検出したか = 発生場所名.Count > 0,
                固定資産が登録されているか = 固定資産が登録されているか(data),
            };
            // Page 2 ties this B202 result to 決算書2ページ; an empty list withdraws only that page's
            // flag.
            this.B202メッセージ構築(result,2);
            this.うち軽減税率対象の集計可能チェック(data);
        }

        /// <summary>
        /// 3ページ目のデータに不整合があるかチェックする
        /// </summary>
        private void _3ページ目データチェック(青色申告決算書_一般用 data)
        {
            List<string> 発生場所名 = new List<string>();
            bool 減価償却費で不一致を検出したか = false;
            bool 減価償却費以外で不一致を検出したか = false;

            foreach (var page3 in data.Page3)
            {

                if (!DecimalIsNullOrEmpty(page3.固定資産_決算額との差額) && !決算書の減価償却費が0円か(data))
                {
                    //eタックス帳票固定資産の異常値チェック
                    減価償却費で不一致を検出したか = true;
                    発生場所名.Add(Resources.発生場所_決算書3_減価償却費の計算);
                }

                //eタックス帳票利子の異常値チェック
                if (!DecimalIsNullOrEmpty(data.AsV30().Page3追加差額_V3_0.利子割引料_必要経費算入額_差額))
                {
                    // The interest difference comes from the V3.0 view of the whole document, not
                    // from the current row.
                    減価償却費以外で不一致を検出したか = true;
                    発生場所名.Add(Resources.発生場所_決算書3_利子割引料の内訳);
                }

            }

            決算書データチェック結果B202 result = new 決算書データチェック結果B202
            {
                NG発生帳票 = BOOT_MODULE.青色申告一般用,
                NG発生ページ = ERR_PAGE.決算書3ページ,
                NG発生場所名 = 発生場所名,
                減価償却費で不一致を検出したか = 減価償却費で不一致を検出したか,
                減価償却費以外で不一致を検出したか = 減価償却費以外で不一致を検出したか,
                固定資産が登録されているか = 固定資産が登録されているか(data)
            };
            // Page 3 keeps its own B202 bit, so withdrawing it leaves a page-2 bit in place.
            this.B202メッセージ構築(result,3);
            this.令和5年分より追加された項目が保存できるかチェック(data);
        }

        /// <summary>
        /// 減価償却費の集計に不整合があるかチェックする
        /// </summary>
        private void 減価償却費のチェック(青色申告決算書_一般用 data)
        {
            List<string> 発生場所名 = new List<string>();
            //不整合かつ、決算書がNULLかつ、固定資産が１件以上登録してあるのなら、不整合
            if (減価償却費で不一致があるか(data) && 決算書の減価償却費が0円か(data) && 固定資産が登録されているか(data))
            {
                発生場所名.Add(Resources.発生場所_決算書1_減価償却費);
            }
            決算書データチェック結果B203 result = new 決算書データチェック結果B203
            {
                NG発生帳票 = BOOT_MODULE.青色申告一般用,
                NG発生ページ = ERR_PAGE.決算書1ページ,
                NG発生場所名 = 発生場所名,
            };
            // An empty list withdraws this form's bit from B203.
            this.B203メッセージ構築(result);
        }

        /// <summary>
        /// 決算書の固定資産の集計エラーの判定
        /// </summary>
        /// <param name="data">帳票データ</param>
        /// <returns>減価償却費の行で不一致が検出されたか</returns>
        private bool 減価償却費で不一致があるか(青色申告決算書_一般用 data)
        {
            foreach (var page3 in data.Page3)
            {
                //自動記入と、手入力転記欄との違いがあるかどうか
                if (!DecimalIsNullOrEmpty(page3.固定資産_決算額との差額))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 決算書の固定資産の集計エラーの判定
        /// </summary>
        /// <param name="data">帳票データ</param>
        /// <returns>減価償却費の集計結果がブランクまたは、0円か</returns>
        private bool 決算書の減価償却費が0円か(青色申告決算書_一般用 data)
        {
            //集計結果が、NULLまたは、０円かどうか
            if (!DecimalIsNullOrEmpty(data.Page1.損益金額_18))
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 固定資産が１件でも登録されているか判定する
        /// </summary>
        /// <param name="data">帳票データ</param>
        /// <returns></returns>
        private bool 固定資産が登録されているか(青色申告決算書_一般用 data)
        {
            //固定資産の普通償却費の計に値があれば、固定資産が登録されている
            if (!DecimalIsNullOrEmpty(data.Page3[0].固定資産_普通償却費_計))
            {
                // Registration is inferred only from the 普通償却費 total on the first Page3 row.
                return true;
            }
            return false;
        }

        /// <summary>
        /// 固定資産の期末残高がマイナスになっていないかチェックする
        /// </summary>
        private void 固定資産の期末残高のチェック(青色申告決算書_一般用Page4 page4)
        {
            try
            {
                // Missing balances count as 0, so only a stored negative value triggers B204.
                List<decimal> 集計額一覧 = new List<decimal>()
                {
                    page4.貸借金額_資産_11E.GetValueOrDefault(),//建物
                    page4.貸借金額_資産_12E.GetValueOrDefault(),//構築物
                    page4.貸借金額_資産_13E.GetValueOrDefault(),//車両運搬具
                    page4.貸借金額_資産_14E.GetValueOrDefault(),//工具器具備品
                    page4.貸借金額_資産_15E.GetValueOrDefault(),//機械装置
                    page4.貸借金額_資産_16E.GetValueOrDefault(),//その他資産
                };

                // Any negative among the six balances raises B204 with one link to the page-4
                // balance sheet.
                if (集計額一覧.Where(x => x < 0).Count() > 0)
                {
                    お知らせリンク links = new お知らせリンク();
                    お知らせリンク.LinkItem link = new お知らせリンク.LinkItem();
                    link.帳票 = BOOT_MODULE.青色申告一般用;
                    link.page = ERR_PAGE.決算書4ページ;
                    link.name = Resources.発生場所_決算書4_貸借対照表;
                    links.Add(link);

                    this.Set(this.お知らせメッセージ一覧, お知らせメッセージID.B204, links);
                }
                else
                {
                    // Through the Remove override, this clears only this form's bit and deletes
                    // B204 once no form holds it.
                    this.Remove(this.お知らせメッセージ一覧, お知らせメッセージID.B204);
                }

            }
            catch (Exception)
            {
                throw;
            }

        }

        /// <summary>
        /// うち軽減税率対象が集計可能かチェックする
        /// </summary>
        private void うち軽減税率対象の集計可能チェック(青色申告決算書_一般用 data)
        {
            // Old C402 links for this form are cleared first; when the flag holds, nothing more is
            // done here.
            Clearお知らせリンク(this.お知らせメッセージ一覧, お知らせメッセージID.C402, BOOT_MODULE.青色申告一般用);
            if (!data.Page2[0].AsV80().月別売上仕入_うち軽減税率対象_Bizチェック)
            {
                お知らせリンク links = new お知らせリンク();
                お知らせリンク.LinkItem link = new お知らせリンク.LinkItem();
                link.帳票 = BOOT_MODULE.青色申告一般用;
                link.page = ERR_PAGE.決算書2ページ;
                link.name = Resources.発生場所_決算書2_うち軽減税率対象;
                links.Add(link);
                // C402 is not among B202–B204, so Set passes it straight to the base class.
                this.Set(this.お知らせメッセージ一覧, お知らせメッセージID.C402, links);
            }
        }

        /// <summary>
        /// 令和5年分より追加された項目が保存できるかチェックする。
        /// V30Start起動でv28以下のバージョンで作成されたファイルを読み込んだ時に保存できない項目にフラグを立てることで
        /// 作成途中のデータを保存できないようにする
        /// </summary>
        private void 令和5年分より追加された項目が保存できるかチェック(青色申告決算書_一般用 data)
        {
            Clearお知らせリンク(this.お知らせメッセージ一覧, お知らせメッセージID.B205, BOOT_MODULE.青色申告一般用);
            //除外条件は、関係する項目がv28以前のバージョンで入力を開始していた場合。
            var page3 = data.Page3[0] as 青色申告決算書_一般用Page3_V12;
            // Only a Page3_V12 first row whose flag is false raises B205; any other row type makes
            // page3 null and skips the check.
            if (page3 is 青色申告決算書_一般用Page3_V12 && page3.会計24_v30_2_以降起動_Bizチェック is false)
            {
                お知らせリンク links = new お知らせリンク();
                お知らせリンク.LinkItem link1 = new お知らせリンク.LinkItem();

                link1.帳票 = BOOT_MODULE.青色申告一般用;
                link1.page = ERR_PAGE.決算書3ページ;
                link1.name = Resources.発生場所_決算書3_売上収入金額の明細;
                // The same link1 is added three times, with a different name set before each Add.
                links.Add(link1);
                link1.name = Resources.発生場所_決算書3_仕入金額の明細;
                links.Add(link1);
                link1.name = Resources.発生場所_決算書3_本年中における特殊事情;
                links.Add(link1);
                // B205 is the ID that eTax出力エラーのチェック looks for.
                this.Set(this.お知らせメッセージ一覧, お知らせメッセージID.B205, links);
            }
        }

        #endregion

        /// <summary>
        /// 青色申告決算書（一般用）に関する個別項目を加えた印刷エラー判定を行う
        /// </summary>
        public override void 印刷エラーのチェック()
        {
            //個別エラーでPhase1管理の<see cref="帳票エラー情報"/>を更新
            foreach (お知らせ項目 お知らせ in this.お知らせメッセージ一覧.Values)
            {
                // A message counts when it is tied to no form at all or includes this form's bit.
                if ((お知らせ.エラー画面 == BOOT_MODULE.何も起動しない || (お知らせ.エラー画面 & BOOT_MODULE.青色申告一般用) != BOOT_MODULE.何も起動しない))
                {
                    if (印刷エラー判定用青色共通エラーメッセージ一覧.Exists(c => c == お知らせ.メッセージID)
                        || 印刷エラー判定用青色控除額エラーメッセージ一覧.Exists(c => c == お知らせ.メッセージID))
                    {
                        //エラーがあった場合、本来の帳票名に紐づく帳票エラー状態をSetする
                        this.帳票エラー情報.Set(帳票名);
                        // A match marks this form and returns without running the common base
                        // check.
                        return;
                    }
                }
            }
            // With no match the state is cleared first, and then the base check may set it again
            // from the common external IDs.
            this.帳票エラー情報.Remove(帳票名);

            //決算書共通外部エラーのチェック
            base.印刷エラーのチェック();
        }
    }
}
