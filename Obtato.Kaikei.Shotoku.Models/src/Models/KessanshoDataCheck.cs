/*
 * Checks the breakdown and difference amounts on three report types and records the results in the
 * shared notice-message list inherited from KessanshoDataCheckBase. The three report types are the
 * blue-return farming statement, the blue-return real-estate statement and the general
 * income-and-expense statement. Each class's 内訳金額のチェック verifies the report type and resets its
 * module's notice links. It then runs per-page checks that gather the names of places whose
 * difference fields are non-empty and hand them to B202メッセージ構築. A depreciation check follows that
 * builds a B203 result, and the two blue-return classes also run a balance-sheet check that sets
 * or removes B204. Last, the check flags are written back onto the report, so they reflect the
 * list after every check has run. 印刷エラーのチェック later reads that same list to mark or unmark the
 * report in 帳票エラー情報.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.Properties;

namespace Obtato.Kaikei.Shotoku.Models
{
    /// <summary>
    ///     青色申告決算書(農業)のデータチェック
    /// </summary>
    public class 青色申告決算書データチェック_農業用 : KessanshoDataCheckBase, IKessanshoDataCheck
    {
        #region public

        /// <summary>
        ///     控除額チェック失敗か
        /// </summary>
        public override bool 控除額チェック失敗か
        {
            // The deduction check counts as failed exactly when an A009 entry is present in the
            // message list; no code in this class adds A009, so it only reads the entry here.
            get { return お知らせメッセージ一覧.ContainsKey(お知らせメッセージID.A009); }
        }

        /// <summary>
        ///     コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        public 青色申告決算書データチェック_農業用(KessanshoAdapterContainer container)
            : base(container)
        {
            // 帳票名 is the key that 印刷エラーのチェック sets or removes in 帳票エラー情報, so it must be assigned
            // before that method runs.
            帳票名 = Contract.Properties.Resources.帳票名_青色決算申告書_農業所得用;
        }

        /// <summary>
        ///     決算書データチェック
        /// </summary>
        /// <param name="data"></param>
        public override void 内訳金額のチェック(INotifyPropertyChanged data)
        {
            // A null argument also fails the type test, so both null and any other report type end
            // in ArgumentException before any message state is touched.
            if (!(data is 青色申告決算書_農業所得用))
            {
                throw new ArgumentException();
            }

            var report = (青色申告決算書_農業所得用)data;

            //お知らせリンクをクリア
            Clearお知らせリンク(お知らせメッセージ一覧, お知らせメッセージID.B202, BOOT_MODULE.青色決算書_農業);
            // The resets come before the page checks so that each run rebuilds B202, B203 and B204
            // for the farming module from this report alone.
            Clearお知らせリンク(お知らせメッセージ一覧, お知らせメッセージID.B203, BOOT_MODULE.青色決算書_農業);
            Clearお知らせリンク(お知らせメッセージ一覧, お知らせメッセージID.B204, BOOT_MODULE.青色決算書_農業);

            //2ページ目
            _2ページ目データチェック(report);

            //3ページ目
            _3ページ目データチェック(report);
            
            //減価償却費
            減価償却費のチェック(report);

            //4ページ目
            _4ページ目データチェック(report);

            //固定資産の期末残高が0以下か
            固定資産の期末残高のチェック(report.Page4);

            //入力者データにチェックエラー情報を通知
            report.Page1.損益金額_20_Bizチェック = 減価償却チェック失敗か;
            // 控除額チェック失敗か reads the message list, so these assignments must stay after all the
            // checks above; moving them earlier would publish flags from the previous run.
            report.Page1.損益金額_47_Bizチェック = 控除額チェック失敗か;
            // First() throws InvalidOperationException if Page3 is empty, so the report must carry
            // at least one page-3 row.
            report.Page3.First().償却費合計_Bizチェック = 普通償却チェック失敗か;
        }

        #endregion

        #region private

        /// <summary>
        ///     2ページ目のデータチェック
        /// </summary>
        /// <param name="data"></param>
        private void _2ページ目データチェック(青色申告決算書_農業所得用 data)
        {
            // One name is added per row and per mismatching category, with no de-duplication. For
            // example, two Page2 rows that both have a 雑収入 difference add the 雑収入 place name
            // twice.
            var 発生場所名 = new List<string>();
            foreach (var sisankinkeisansyo in data.Page2)
            {
                // The four sales, household-use and crop opening/closing inventory differences
                // share a single place name, so one name is added however many of the four differ.
                if (!DecimalIsNullOrEmpty(sisankinkeisansyo.決算額との差額_販売金額_金額)
                    || !DecimalIsNullOrEmpty(sisankinkeisansyo.決算額との差額_家事事業消費金額_金額)
                    || !DecimalIsNullOrEmpty(sisankinkeisansyo.決算額との差額_農産物期首棚卸高_金額)
                    || !DecimalIsNullOrEmpty(sisankinkeisansyo.決算額との差額_農産物期末棚卸高_金額))
                {
                    発生場所名.Add(Resources.発生場所_決算書2_収入金額の内訳);
                }
                if (!DecimalIsNullOrEmpty(sisankinkeisansyo.雑収入_決算額との差額))
                {
                    発生場所名.Add(Resources.発生場所_決算書2_収入金額の内訳_雑収入);
                }
                if (!DecimalIsNullOrEmpty(sisankinkeisansyo.期首棚卸高_決算額との差額)
                    || !DecimalIsNullOrEmpty(sisankinkeisansyo.期末棚卸高_決算額との差額))
                {
                    発生場所名.Add(Resources.発生場所_決算書2_農作物以外の棚卸高の内訳);
                }
                if (!DecimalIsNullOrEmpty(sisankinkeisansyo.雇人費内訳_決算額との差額))
                {
                    発生場所名.Add(Resources.発生場所_決算書2_雇人費の内訳);
                }
                if (!DecimalIsNullOrEmpty(sisankinkeisansyo.専従者給与_決算額との差額))
                {
                    発生場所名.Add(Resources.発生場所_決算書2_専従者給与の内訳);
                }
            }

            //お知らせメッセージを発行
            var result = new 決算書データチェック結果B202
                             {
                                 NG発生帳票 = BOOT_MODULE.青色決算書_農業,
                                 NG発生ページ = ERR_PAGE.青色決算書_内訳1,
                                 NG発生場所名 = 発生場所名,
                                 減価償却費で不一致を検出したか = false,
                                 減価償却費以外で不一致を検出したか = 発生場所名.Count > 0,
                                 固定資産が登録されているか = 固定資産が登録されているか(data)
                             };
            // Page 2 holds no depreciation items, so the depreciation flag is fixed at false and
            // any collected name counts as a non-depreciation mismatch.
            B202メッセージ構築(result, 2);
        }
        /// <summary>
        ///     3ページ目のデータチェック
        /// </summary>
        /// <param name="data"></param>
        private void _3ページ目データチェック(青色申告決算書_農業所得用 data)
        {
            var 発生場所名 = new List<string>();
            var 減価償却費で不一致があるか = false;
            var 減価償却費以外で不一致があるか = false;

            foreach (var kessanzan in data.Page3)
            {
                // A fixed-asset difference counts here only while page 1's depreciation (損益金額_20)
                // is non-empty. For example, with a 5000 difference and an empty 損益金額_20 nothing
                // is added on page 3; instead 減価償却費のチェック raises B203 if a fixed asset is
                // registered.
                if (!DecimalIsNullOrEmpty(kessanzan.固定資産_決算額との差額)
                    && !決算書の減価償却費が0円か(data))
                {
                    減価償却費で不一致があるか = true;
                    発生場所名.Add(Resources.発生場所_決算書3_減価償却費の計算);
                }
                if (!DecimalIsNullOrEmpty(kessanzan.育成費用_決算額との差額))
                {
                    減価償却費以外で不一致があるか = true;
                    発生場所名.Add(Resources.発生場所_決算書3_果樹_牛馬等の育成費用の計算);
                }
                if (!DecimalIsNullOrEmpty(kessanzan.地代家賃_決算額との差額))
                {
                    減価償却費以外で不一致があるか = true;
                    発生場所名.Add(Resources.発生場所_決算書3_地代_賃借料の内訳);
                }
                if (!DecimalIsNullOrEmpty(kessanzan.利子割引料_決算書との差額))
                {
                    減価償却費以外で不一致があるか = true;
                    発生場所名.Add(Resources.発生場所_決算書3_利子割引料の内訳);
                }
            }

            //お知らせメッセージを発行
            var result = new 決算書データチェック結果B202
                             {
                                 NG発生帳票 = BOOT_MODULE.青色決算書_農業,
                                 NG発生ページ = ERR_PAGE.青色決算書_内訳2,
                                 NG発生場所名 = 発生場所名,
                                 減価償却費で不一致を検出したか = 減価償却費で不一致があるか,
                                 減価償却費以外で不一致を検出したか = 減価償却費以外で不一致があるか,
                                 固定資産が登録されているか = 固定資産が登録されているか(data)
                             };
            // The two flags are tracked separately, so the result can report a depreciation
            // mismatch and other mismatches at the same time.
            B202メッセージ構築(result, 3);
        }
        /// <summary>
        ///     4ページ目のデータチェック
        /// </summary>
        /// <param name="data"></param>
        private void _4ページ目データチェック(青色申告決算書_農業所得用 data)
        {
            var 発生場所名 = new List<string>();

            // Page4 is a single object rather than a collection, so at most one name can be
            // collected for page 4.
            if (!DecimalIsNullOrEmpty(data.Page4.貸倒引当金繰入額_決算額との差額))
            {
                発生場所名.Add(Resources.発生場所_決算書4_貸倒引当金繰入額の計算);
            }

            //お知らせメッセージを発行
            var result = new 決算書データチェック結果B202
            {
                NG発生帳票 = BOOT_MODULE.青色決算書_農業,
                NG発生ページ = ERR_PAGE.青色決算書_資産負債及び専従者給与,
                NG発生場所名 = 発生場所名,
                減価償却費で不一致を検出したか = false,
                減価償却費以外で不一致を検出したか = 発生場所名.Count > 0,
                固定資産が登録されているか = 固定資産が登録されているか(data)
            };
            B202メッセージ構築(result, 4);
        }
        /// <summary>
        ///     減価償却の不一致と控除に関するメッセージの発行
        /// </summary>
        /// <param name="data"></param>
        private void 減価償却費のチェック(青色申告決算書_農業所得用 data)
        {
            // The B203 result is built and passed on even when the list stays empty, which is the
            // case whenever any of the three conditions below is false.
            var NG発生場所名 = new List<string>();

            //決算書の減価償却費が0円で、固定資産に登録があり、減価償却が不一致なら
            if (減価償却費で不一致があるか(data) && 決算書の減価償却費が0円か(data) && 固定資産が登録されているか(data))
            {
                NG発生場所名.Add(Resources.発生場所_決算書1_減価償却費);
            }

            //お知らせメッセージを発行
            var result = new 決算書データチェック結果B203
                             {
                                 NG発生帳票 = BOOT_MODULE.青色決算書_農業,
                                 NG発生ページ = ERR_PAGE.青色決算書_損益,
                                 NG発生場所名 = NG発生場所名,
                             };
            B203メッセージ構築(result);
        }
        /// <summary>
        ///     産業入力シートの減価償却が決算書1ページの減価償却合計と不一致かどうかを判定する
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool 減価償却費で不一致があるか(青色申告決算書_農業所得用 data)
        {
            // The method returns true at the first page-3 row whose fixed-asset difference is
            // non-empty; an empty Page3 yields false.
            foreach (var kessanzan in data.Page3)
            {
                if (!DecimalIsNullOrEmpty(kessanzan.固定資産_決算額との差額))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        ///     決算書の減価償却費が0円か否かを判定する
        ///     1か所で0円だと、他が不一致でも全体が0円と判断することに注意
        ///     0円の場合は「修正してください」か「入力してから起動してください」の
        ///     2択になるため。
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool 決算書の減価償却費が0円か(青色申告決算書_農業所得用 data)
        {
            // Only the single page-1 field 損益金額_20 is consulted; the page-3 rows do not affect
            // this answer.
            return DecimalIsNullOrEmpty(data.Page1.損益金額_20);
        }
        /// <summary>
        /// 一件でも固定資産が登録されているか
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool 固定資産が登録されているか(青色申告決算書_農業所得用 data)
        {
            // Registration is judged only from the first page-3 row's ordinary-depreciation total,
            // and First() throws if Page3 is empty.
            return !DecimalIsNullOrEmpty(data.Page3.First().固定資産_普通償却費_計);
        }

        /// <summary>
        /// 固定資産の期末残高に0未満が含まれるか
        /// </summary>
        /// <param name="page4"></param>
        private void 固定資産の期末残高のチェック(青色申告決算書_農業所得用Page4 page4)
        {
            try
            {
                // A null entry compares as false against 0, so missing values are ignored. For
                // example, 14E = -1 with the rest null gives a count of 1, which triggers B204.
                if (new List<decimal?>() { page4.貸借金額_資産_14E,
                page4.貸借金額_資産_15E,
                page4.貸借金額_資産_16E,
                page4.貸借金額_資産_17E
                                        }.Where(x => x < 0).Count() > 0)
                {
                    // The link holds a single item that points to the balance-sheet place on the
                    // assets, liabilities and family-employee-salary page.
                    お知らせリンク link = new お知らせリンク();
                    お知らせリンク.LinkItem item = new お知らせリンク.LinkItem();
                    item.帳票 = BOOT_MODULE.青色決算書_農業;
                    item.page = ERR_PAGE.青色決算書_資産負債及び専従者給与;
                    item.name = Resources.発生場所_決算書4_貸借対照表;
                    link.Add(item);
                    Set(お知らせメッセージ一覧, お知らせメッセージID.B204, link);
                }
                else
                {
                    // When no listed balance is negative, the B204 entry is removed outright
                    // rather than left with an empty link.
                    Remove(お知らせメッセージ一覧, お知らせメッセージID.B204);
                }
            }
            catch (Exception)
            {

                throw;
            }

        }

        public override void 印刷エラーのチェック()
        {
            // The first message that both applies to this form and is listed in the common or
            // deduction print-error lists marks the form and returns, so the base check is
            // skipped. A message applies when its エラー画面 is None or shares the farming bit; for
            // example, 青色決算書_農業 | 青色決算書_不動産 matches both blue-return classes.
            foreach (var item in お知らせメッセージ一覧.Values)
            {
                // 控除額で判定する必要あり
                if ((item.エラー画面 == BOOT_MODULE.None || (item.エラー画面 & BOOT_MODULE.青色決算書_農業) != 0)
                    && (印刷エラー判定用青色共通エラーメッセージ一覧.Exists(c => c == item.メッセージID)
                    || 印刷エラー判定用青色控除額エラーメッセージ一覧.Exists(c => c == item.メッセージID)))
                {
                    帳票エラー情報.Set(帳票名);
                    return;
                }
            }
            // The base check runs only after this form's own mark has been cleared, that is, only
            // when no blocking message was found.
            帳票エラー情報.Remove(帳票名);
            base.印刷エラーのチェック();
        }

        #endregion
    }

    /// <summary>
    ///     青色申告決算書(不動産)のデータチェック
    /// </summary>
    public class 青色申告決算書データチェック_不動産用 : KessanshoDataCheckBase, IKessanshoDataCheck
    {
        #region public

        /// <summary>
        ///     控除額チェック失敗か
        /// </summary>
        public override bool 控除額チェック失敗か
        {
            get 
            {
                // For a combined real-estate business the deduction failure is judged from A010;
                // otherwise it uses the same A009 entry as the farming form.
                if (Container.JigyoshoAdp.IsFudosanKengyo)
                {
                    return お知らせメッセージ一覧.ContainsKey(お知らせメッセージID.A010);
                }
                else
                {
                    return お知らせメッセージ一覧.ContainsKey(お知らせメッセージID.A009);
                }
            }
        }

        /// <summary>
        ///     コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        public 青色申告決算書データチェック_不動産用(KessanshoAdapterContainer container)
            : base(container)
        {
            帳票名 = Contract.Properties.Resources.帳票名_青色決算申告書_不動産所得用;
        }

        /// <summary>
        ///     決算書データチェック
        /// </summary>
        /// <param name="data"></param>
        public override void 内訳金額のチェック(INotifyPropertyChanged data)
        {
            if (!(data is 青色申告決算書_不動産所得用))
            {
                throw new ArgumentException();
            }

            var report = (青色申告決算書_不動産所得用)data;

            //お知らせリンクをクリア
            Clearお知らせリンク(お知らせメッセージ一覧, お知らせメッセージID.B202, BOOT_MODULE.青色決算書_不動産);
            Clearお知らせリンク(お知らせメッセージ一覧, お知らせメッセージID.B203, BOOT_MODULE.青色決算書_不動産);
            // The same three notices are reset as on the farming form, but the resets are scoped
            // to the real-estate module.
            Clearお知らせリンク(お知らせメッセージ一覧, お知らせメッセージID.B204, BOOT_MODULE.青色決算書_不動産);

            //2ページ目
            _2ページ目データチェック(report);

            //3ページ目
            _3ページ目データチェック(report);

            //4ページ目
            //4ページ目のデータチェックは何もない。

            //減価償却費
            減価償却費のチェック(report);

            //固定資産の期末残高が0以下か
            固定資産の期末残高のチェック(report.Page4);

            //入力者データにチェックエラー情報を通知
            report.Page1.損益金額_08_Bizチェック = 減価償却チェック失敗か;
            // The real-estate form carries depreciation in 損益金額_08 and the deduction flag on
            // 損益金額_22, which is why these fields differ from the farming form's.
            report.Page1.損益金額_22_Bizチェック = 控除額チェック失敗か;
            // As on the farming form, Page3 must contain at least one row or First() throws.
            report.Page3.First().償却費合計_Bizチェック = 普通償却チェック失敗か;
        }

        #endregion

        #region private
            
        /// <summary>
        ///     2ページ目のデータチェック
        /// </summary>
        /// <param name="data"></param>
        private void _2ページ目データチェック(青色申告決算書_不動産所得用 data)
        {
            var 発生場所名 = new List<string>();
            foreach (var page2 in data.Page2)
            {
                // The rent and key-money/renewal-fee differences share one income-breakdown place
                // name.
                if (!DecimalIsNullOrEmpty(page2.賃貸料差額)
                    || !DecimalIsNullOrEmpty(page2.礼金権利金更新料差額))
                {
                    発生場所名.Add(Resources.発生場所_決算書2_不動産所得の収入の内訳);
                }
                if (!DecimalIsNullOrEmpty(page2.給料賃金差額))
                {
                    発生場所名.Add(Resources.発生場所_決算書2_給料賃金の内訳);
                }
                if (!DecimalIsNullOrEmpty(page2.専従者給与差額))
                {
                    発生場所名.Add(Resources.発生場所_決算書2_専従者給与の内訳);
                }
            }

            //お知らせメッセージを発行
            var result = new 決算書データチェック結果B202
            {
                NG発生帳票 = BOOT_MODULE.青色決算書_不動産,
                NG発生ページ = ERR_PAGE.青色決算書_内訳1,
                NG発生場所名 = 発生場所名,
                減価償却費で不一致を検出したか = false,
                減価償却費以外で不一致を検出したか = 発生場所名.Count > 0,
                固定資産が登録されているか = 固定資産が登録されているか(data)
            };
            B202メッセージ構築(result, 2);
        }
        /// <summary>
        ///     3ページ目のデータチェック
        /// </summary>
        /// <param name="data"></param>
        private void _3ページ目データチェック(青色申告決算書_不動産所得用 data)
        {
            var 発生場所名 = new List<string>();
            var 減価償却費で不一致があるか = false;
            var 減価償却費以外で不一致があるか = false;

            foreach (var page3 in data.Page3)
            {
                // The fixed-asset difference follows the same rule as on the farming form: it is
                // reported here only while 損益金額_08 is non-empty.
                if (!DecimalIsNullOrEmpty(page3.固定資産_決算額との差額)
                    && !決算書の減価償却費が0円か(data))
                {
                    減価償却費で不一致があるか = true;
                    発生場所名.Add(Resources.発生場所_決算書3_減価償却費の計算);
                }
                if (!DecimalIsNullOrEmpty(page3.地代家賃_決算額との差額))
                {
                    減価償却費以外で不一致があるか = true;
                    発生場所名.Add(Resources.発生場所_決算書3_地代家賃の内訳);
                }
            }

            //バージョン3.0用項目
            var page3V3_0 = data.AsV30().Page3追加差額_V3_0;
            if (!DecimalIsNullOrEmpty(page3V3_0.借入金利子_必要経費算入額_差額))
            {
                減価償却費以外で不一致があるか = true;
                発生場所名.Add(Resources.発生場所_決算書3_借入金利子の内訳);
            }

            //お知らせメッセージを発行
            var result = new 決算書データチェック結果B202
            {
                NG発生帳票 = BOOT_MODULE.青色決算書_不動産,
                NG発生ページ = ERR_PAGE.青色決算書_内訳2,
                NG発生場所名 = 発生場所名,
                減価償却費で不一致を検出したか = 減価償却費で不一致があるか,
                減価償却費以外で不一致を検出したか = 減価償却費以外で不一致があるか,
                固定資産が登録されているか = 固定資産が登録されているか(data)
            };
            B202メッセージ構築(result, 3);
        }
        /// <summary>
        ///     減価償却の不一致と控除に関するメッセージの発行
        /// </summary>
        /// <param name="data"></param>
        private void 減価償却費のチェック(青色申告決算書_不動産所得用 data)
        {
            var NG発生場所名 = new List<string>();

            //決算書の減価償却費が0円で、固定資産に登録があり、減価償却が不一致なら
            if (減価償却費で不一致があるか(data) && 決算書の減価償却費が0円か(data) && 固定資産が登録されているか(data))
            {
                NG発生場所名.Add(Resources.発生場所_決算書1_減価償却費);
            }

            //お知らせメッセージを発行
            var result = new 決算書データチェック結果B203
            {
                NG発生帳票 = BOOT_MODULE.青色決算書_不動産,
                NG発生ページ = ERR_PAGE.青色決算書_損益,
                NG発生場所名 = NG発生場所名,
            };
            B203メッセージ構築(result);
        }
        /// <summary>
        ///     産業入力シートの減価償却が決算書1ページの減価償却合計と不一致かどうかを判定する
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool 減価償却費で不一致があるか(青色申告決算書_不動産所得用 data)
        {
            // The search stops at the first row with a non-empty fixed-asset difference; an empty
            // Page3 returns false.
            foreach (var kessanzan in data.Page3)
            {
                if (!DecimalIsNullOrEmpty(kessanzan.固定資産_決算額との差額))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        ///     決算書の減価償却費が0円か否かを判定する
        ///     1か所で0円だと、他が不一致でも全体が0円と判断することに注意
        ///     0円の場合は「修正してください」か「入力してから起動してください」の
        ///     2択になるため。
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool 決算書の減価償却費が0円か(青色申告決算書_不動産所得用 data)
        {
            // Only 損益金額_08 on page 1 decides whether the statement's depreciation counts as zero.
            return DecimalIsNullOrEmpty(data.Page1.損益金額_08);
        }
        /// <summary>
        /// 一件でも固定資産が登録されているか
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool 固定資産が登録されているか(青色申告決算書_不動産所得用 data)
        {
            // Registration is read from the first page-3 row only, so an empty Page3 throws.
            return !DecimalIsNullOrEmpty(data.Page3.First().固定資産_普通償却費_計);
        }

        /// <summary>
        /// 固定資産の期末残高に0未満が含まれるか
        /// </summary>
        /// <param name="page4"></param>
        private void 固定資産の期末残高のチェック(青色申告決算書_不動産所得用Page4 page4)
        {
            try
            {
                // Six asset balances (11E through 16E) are checked here, against four on the
                // farming form; null entries never count as negative.
                if (new List<decimal?>() { page4.貸借金額_資産_11E,
                                     page4.貸借金額_資産_12E,
                                     page4.貸借金額_資産_13E,
                                     page4.貸借金額_資産_14E,
                                     page4.貸借金額_資産_15E,
                                     page4.貸借金額_資産_16E,
                                     }.Where(x => x < 0).Count() > 0)
                {
                    お知らせリンク link = new お知らせリンク();
                    お知らせリンク.LinkItem item = new お知らせリンク.LinkItem();
                    item.帳票 = BOOT_MODULE.青色決算書_不動産;
                    item.page = ERR_PAGE.青色決算書_資産負債及び専従者給与;
                    item.name = Resources.発生場所_決算書4_貸借対照表;
                    link.Add(item);
                    Set(お知らせメッセージ一覧, お知らせメッセージID.B204, link);
                }
                else
                {
                    // Any earlier B204 for this form is dropped once every balance is zero,
                    // positive or null.
                    Remove(お知らせメッセージ一覧, お知らせメッセージID.B204);
                }
            }
            catch (Exception)
            {

                throw;
            }

        }
        public override void 印刷エラーのチェック()
        {
            List<お知らせメッセージID> controlOutside;

            // The deduction list is chosen by the same combined-business test used in 控除額チェック失敗か,
            // which keeps the print-error decision consistent with the A010/A009 choice.
            if (Container.JigyoshoAdp.IsFudosanKengyo)
            {
                controlOutside = 印刷エラー判定用青色控除額不動産兼業エラーメッセージ一覧;
            }
            else
            {
                controlOutside = 印刷エラー判定用青色控除額エラーメッセージ一覧;
            }

            // The matching rule is the farming one, with the real-estate module bit and the chosen
            // deduction list; the first hit marks the form and skips the base check.
            foreach (var item in お知らせメッセージ一覧.Values)
            {
                // 控除額で判定する必要あり
                if ((item.エラー画面 == BOOT_MODULE.None || (item.エラー画面 & BOOT_MODULE.青色決算書_不動産) != 0)
                    && (印刷エラー判定用青色共通エラーメッセージ一覧.Exists(c => c == item.メッセージID) 
                    || controlOutside.Exists(c => c == item.メッセージID)))
                {
                    帳票エラー情報.Set(帳票名);
                    return;
                }
            }
            帳票エラー情報.Remove(帳票名);
            base.印刷エラーのチェック();
        }

        #endregion
    }

    /// <summary>
    ///     収支内訳書のデータチェック
    /// </summary>
    public class 収支内訳書データチェック_一般 : KessanshoDataCheckBase, IKessanshoDataCheck
    {
        #region public

        /// <summary>
        ///     控除額チェック失敗か
        /// </summary>
        public override bool 控除額チェック失敗か
        {
            // The general statement judges its deduction failure from A011 alone.
            get { return お知らせメッセージ一覧.ContainsKey(お知らせメッセージID.A011); }
        }

        /// <summary>
        ///     コンストラクタ
        /// </summary>
        /// <param name="container"></param>
        public 収支内訳書データチェック_一般(KessanshoAdapterContainer container)
            : base(container)
        {
            帳票名 = Contract.Properties.Resources.帳票名_収支内訳書_一般用;
        }

        /// <summary>
        ///     決算書データチェック
        /// </summary>
        /// <param name="data"></param>
        public override void 内訳金額のチェック(INotifyPropertyChanged data)
        {
            if (!(data is 収支内訳書_一般用))
            {
                throw new ArgumentException();
            }

            var report = (収支内訳書_一般用)data;

            //お知らせリンクをクリア
            Clearお知らせリンク(お知らせメッセージ一覧, お知らせメッセージID.B202, BOOT_MODULE.白色申告決算書_一般);
            // Only B202 and B203 are reset here, because this form has no balance-sheet check;
            // B205 is reset later, inside the page-2 check.
            Clearお知らせリンク(お知らせメッセージ一覧, お知らせメッセージID.B203, BOOT_MODULE.白色申告決算書_一般);

            //1ページ目
            _1ページ目データチェック(report);

            //2ページ目
            _2ページ目データチェック(report);

            //減価償却費
            減価償却費のチェック(report);

            //入力者データにチェックエラー情報を通知
            report.Page1.First().損益金額_13_Bizチェック = 減価償却チェック失敗か;
            // Page1 and Page2 are collections on this form, and the flags are written onto their
            // first rows, so both must be non-empty or First() throws.
            report.Page1.First().損益金額_20_Bizチェック = 控除額チェック失敗か;
            report.Page2.First().償却費合計_Bizチェック = 普通償却チェック失敗か;
        }

        /// <summary>
        /// 外部エラーが存在するか
        /// </summary>
        public override bool 外部エラーが存在するか
        {
            // The result is true as soon as any ID in 外部エラーメッセージID一覧_白一 is present in the message
            // list, and false when that ID list is empty.
            get { return 外部エラーメッセージID一覧_白一.Any(externalError => お知らせメッセージ一覧.ContainsKey(externalError)); }
        }

        #endregion

        #region private

        /// <summary>
        ///     1ページ目のデータチェック
        /// </summary>
        /// <param name="data"></param>
        private void _1ページ目データチェック(収支内訳書_一般用 data)
        {
            var 発生場所名 = new List<string>();
            // Only the first page-1 row's wage difference is examined, so any later rows are never
            // checked.
            if (!DecimalIsNullOrEmpty(data.Page1.First().給料賃金_収支内訳額_11_差額))
            {
                発生場所名.Add(Resources.発生場所_決算書1_給料賃金の内訳);
            }

            //お知らせメッセージを発行
            var result = new 決算書データチェック結果B202
            {
                NG発生帳票 = BOOT_MODULE.白色申告決算書_一般,
                NG発生ページ = ERR_PAGE.収支内訳書_内訳1,
                NG発生場所名 = 発生場所名,
                減価償却費で不一致を検出したか = false,
                減価償却費以外で不一致を検出したか = 発生場所名.Count > 0,
                固定資産が登録されているか = 固定資産が登録されているか(data)
            };
            B202メッセージ構築(result, 1);
        }
        /// <summary>
        ///     2ページ目のデータチェック
        /// </summary>
        /// <param name="data"></param>
        private void _2ページ目データチェック(収支内訳書_一般用 data)
        {
            var 発生場所名 = new List<string>();
            var 減価償却費で不一致があるか = false;
            var 減価償却費以外で不一致があるか = false;

            foreach (var page2 in data.Page2)
            {
                // Depreciation is taken from the first page-1 row's 損益金額_13, and the same
                // empty-versus-non-empty split between B202 and B203 applies as on the blue-return
                // forms.
                if (!DecimalIsNullOrEmpty(page2.固定資産_決算額との差額)
                    && !決算書の減価償却費が0円か(data))
                {
                    減価償却費で不一致があるか = true;
                    発生場所名.Add(Resources.発生場所_決算書2_減価償却費の計算);
                }
                if (!DecimalIsNullOrEmpty(page2.地代家賃_収支内訳書_15_差額))
                {
                    減価償却費以外で不一致があるか = true;
                    発生場所名.Add(Resources.発生場所_決算書2_地代家賃の内訳);
                }
                if (!DecimalIsNullOrEmpty(page2.利子割引料差額))
                {
                    減価償却費以外で不一致があるか = true;
                    発生場所名.Add(Resources.発生場所_決算書2_利子割引料の内訳);
                }
            }

            //お知らせメッセージを発行
            var result = new 決算書データチェック結果B202
            {
                NG発生帳票 = BOOT_MODULE.白色申告決算書_一般,
                NG発生ページ = ERR_PAGE.収支内訳書_内訳2,
                NG発生場所名 = 発生場所名,
                減価償却費で不一致を検出したか = 減価償却費で不一致があるか,
                減価償却費以外で不一致を検出したか = 減価償却費以外で不一致があるか,
                固定資産が登録されているか = 固定資産が登録されているか(data)
            };
            B202メッセージ構築(result, 2);

            // This check runs after page 2's B202 result has been built; it resets B205 and may
            // then set it again.
            令和5年分より追加された項目が保存できるかチェック(data);
        }
        /// <summary>
        ///     減価償却の不一致と控除に関するメッセージの発行
        /// </summary>
        /// <param name="data"></param>
        private void 減価償却費のチェック(収支内訳書_一般用 data)
        {
            var NG発生場所名 = new List<string>();

            //決算書の減価償却費が0円で、固定資産に登録があり、減価償却が不一致なら
            if (減価償却費で不一致があるか(data) && 決算書の減価償却費が0円か(data) && 固定資産が登録されているか(data))
            {
                NG発生場所名.Add(Resources.発生場所_決算書1_減価償却費);
            }

            //お知らせメッセージを発行
            var result = new 決算書データチェック結果B203
            {
                NG発生帳票 = BOOT_MODULE.白色申告決算書_一般,
                NG発生ページ = ERR_PAGE.収支内訳書_損益,
                NG発生場所名 = NG発生場所名,
            };
            B203メッセージ構築(result);
        }
        /// <summary>
        ///     産業入力シートの減価償却が決算書1ページの減価償却合計と不一致かどうかを判定する
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool 減価償却費で不一致があるか(収支内訳書_一般用 data)
        {
            // The loop returns true at the first page-2 row with a non-empty fixed-asset
            // difference and returns false for an empty Page2.
            foreach (var kessanzan in data.Page2)
            {
                if (!DecimalIsNullOrEmpty(kessanzan.固定資産_決算額との差額))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        ///     決算書の減価償却費が0円か否かを判定する
        ///     1か所で0円だと、他が不一致でも全体が0円と判断することに注意
        ///     0円の場合は「修正してください」か「入力してから起動してください」の
        ///     2択になるため。
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool 決算書の減価償却費が0円か(収支内訳書_一般用 data)
        {
            // Only 損益金額_13 on the first page-1 row is read.
            return DecimalIsNullOrEmpty(data.Page1.First().損益金額_13);
        }
        /// <summary>
        /// 一件でも固定資産が登録されているか
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool 固定資産が登録されているか(収支内訳書_一般用 data)
        {
            // Registration depends only on the first page-2 row, and First() throws if Page2 is
            // empty.
            return !DecimalIsNullOrEmpty(data.Page2.First().固定資産_普通償却費_計);
        }

        /// <summary>
        /// 令和5年分より追加された項目(登録番号/法人番号等)を保存できるかチェック
        /// </summary>
        /// <param name="data"></param>
        private void 令和5年分より追加された項目が保存できるかチェック(収支内訳書_一般用 data)
        {
            Clearお知らせリンク(お知らせメッセージ一覧, お知らせメッセージID.B205, BOOT_MODULE.白色申告決算書_一般);

            var page2 = data.Page2.First();
            // When the first page-2 row is not the V12 type, B205 stays cleared and nothing
            // further happens.
            if (page2 is 収支内訳書_一般用Page2_V12)
            {
                var 起動チェック = page2.AsV12().会計24_v30_2_以降起動_Bizチェック;
                // A null flag counts as true, so only an explicit false raises B205. For example,
                // null becomes true and is negated to false, so no message is set.
                if (!(起動チェック ?? true))
                {
                    // The link points to three page-2 places: the registration or corporate number
                    // in the sales detail, the same in the purchase detail, and the
                    // special-circumstances section.
                    お知らせリンク link = new お知らせリンク();
                    お知らせリンク.LinkItem item = new お知らせリンク.LinkItem();
                    item.帳票 = BOOT_MODULE.白色申告決算書_一般;
                    item.page = ERR_PAGE.収支内訳書_内訳2;
                    item.name = Resources.発生場所_決算書2_売上収入金額の明細_登録番号_法人番号;
                    link.Add(item);
                    item.name = Resources.発生場所_決算書2_仕入金額の明細_登録番号_法人番号;
                    link.Add(item);
                    item.name = Resources.発生場所_決算書2_本年中における特殊事情;
                    link.Add(item);
                    Set(お知らせメッセージ一覧, お知らせメッセージID.B205, link);
                }
            }
        }

        public override void 印刷エラーのチェック()
        {
            // Only the white-general print-error list is consulted; this form has no separate
            // deduction list. The first applicable match marks the form and returns without
            // calling the base check.
            foreach (var item in お知らせメッセージ一覧.Values)
            {
                // 控除額で判定する必要あり
                if ((item.エラー画面 == BOOT_MODULE.None || (item.エラー画面 & BOOT_MODULE.白色申告決算書_一般) != 0)
                    && (印刷エラー判定用白色一般エラーメッセージ一覧.Exists(c => c == item.メッセージID)))
                {
                    帳票エラー情報.Set(帳票名);
                    return;
                }
            }
            // Clearing the mark before calling the base check lets a report whose blocking
            // messages were resolved become printable again.
            帳票エラー情報.Remove(帳票名);
            base.印刷エラーのチェック();
        }
        #endregion
    }
}
