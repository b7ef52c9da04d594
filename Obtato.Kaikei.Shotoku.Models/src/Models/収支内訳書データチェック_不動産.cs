/*
 * Runs the consistency checks for the 収支内訳書_不動産所得用 statement and hands the results to the base
 * class's message builders. 内訳金額のチェック is the entry point. It clears this form's B202 and B203
 * links, checks the page 1 and page 2 difference fields for B202 results, and checks the
 * depreciation case for a B203 result. It then writes three failure flags back onto the data. The
 * flags, 外部エラーが存在するか and 印刷エラーのチェック all read the shared お知らせメッセージ一覧 dictionary, keyed by message
 * ID, so they reflect whatever messages it holds when they run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Library.Wrapper;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.Properties;

namespace Obtato.Kaikei.Shotoku.Models
{
    public class 収支内訳書データチェック_不動産 : KessanshoDataCheckBase, IKessanshoDataCheck
    {
        /// <summary>
        /// True when the deduction message for the current business type is present: A012 is looked
        /// up when JigyoshoAdp.IsFudosanKengyo is set, and A011 otherwise.
        /// </summary>
        public override bool 控除額チェック失敗か
        {
            get
            {
                if (Container.JigyoshoAdp.IsFudosanKengyo)
                    return お知らせメッセージ一覧.ContainsKey(お知らせメッセージID.A012);
                else
                    return お知らせメッセージ一覧.ContainsKey(お知らせメッセージID.A011);
            }
        }

        public 収支内訳書データチェック_不動産(KessanshoModel.KessanshoAdapterContainer container)
            : base(container)
        {
            帳票名 = Contract.Properties.Resources.帳票名_収支内訳書_不動産所得用;
        }

        public override void 内訳金額のチェック(INotifyPropertyChanged data)
        {
            // A null argument, or an argument of any other type, fails the is test and throws
            // ArgumentException without a message.
            if (!(data is 収支内訳書_不動産所得用))
                throw new ArgumentException();

            収支内訳書_不動産所得用 検査対象データ = (収支内訳書_不動産所得用)data;

            // This form's B202 and B203 links are cleared before the checks below rebuild their
            // results.
            Clearお知らせリンク(お知らせメッセージ一覧, お知らせメッセージID.B202, BOOT_MODULE.収支内訳書_不動産);
            Clearお知らせリンク(お知らせメッセージ一覧, お知らせメッセージID.B203, BOOT_MODULE.収支内訳書_不動産);

            _1ページ目データチェック(検査対象データ);
            _2ページ目データチェック(検査対象データ);

            減価償却費のチェック(検査対象データ);

            // The flags are copied only after all three checks have run. Page1 and Page2 must each
            // hold at least one element, or the indexers throw.
            検査対象データ.Page1[0].損益金額_07_Bizチェック = 減価償却チェック失敗か;
            検査対象データ.Page1[0].損益金額_14_Bizチェック = 控除額チェック失敗か;
            検査対象データ.Page2[0].償却費合計_Bizチェック = 普通償却チェック失敗か;
        }

        private void _1ページ目データチェック(収支内訳書_不動産所得用 data)
        {
            List<string> 発生場所名一覧 = new List<string>();

            // Any of the three income differences adds the same single place name, so two
            // non-empty differences still add it once.
            if (!DecimalIsNullOrEmpty(data.Page1[0].賃貸料差額) ||
                !DecimalIsNullOrEmpty(data.Page1[0].礼金権利金更新料差額) ||
                !DecimalIsNullOrEmpty(data.Page1[0].名義変換料その他差額))
            {
                発生場所名一覧.Add(Properties.Resources.発生場所_決算書1_不動産所得の収入の内訳);
            }

            if (!DecimalIsNullOrEmpty(data.Page1[0].給料賃金_収支内訳書_6_差額))
            {
                発生場所名一覧.Add(Properties.Resources.発生場所_決算書1_給料賃金の内訳);
            }

            // Page 1 never reports a depreciation mismatch. The other-mismatch flag is true
            // exactly when a place name was collected.
            var 検査結果 = new 決算書データチェック結果B202()
            {
                NG発生帳票 = BOOT_MODULE.収支内訳書_不動産,
                NG発生ページ = ERR_PAGE.PAGE1,
                NG発生場所名 = 発生場所名一覧,
                減価償却費で不一致を検出したか = false,
                減価償却費以外で不一致を検出したか = 発生場所名一覧.Count > 0,
                固定資産が登録されているか = 固定資産が登録されているか(data)
            };
            B202メッセージ構築(検査結果, 1);
        }

        private void _2ページ目データチェック(収支内訳書_不動産所得用 data)
        {
            List<string> 発生場所名一覧 = new List<string>();
            bool 減価償却費で不一致を検出したか = false;
            bool 減価償却費以外で不一致を検出したか = false;

            // Every Page2 element is checked, so a place name is added once per page that has the
            // difference. For example, two pages with a non-empty 借入金利子差額 add that name twice.
            foreach (var 対象ページ in data.Page2)
            {
                // A fixed-asset difference counts here only while 損益金額_07 is not empty. When it is
                // empty, the case is left to 減価償却費のチェック and its B203 result.
                if (!DecimalIsNullOrEmpty(対象ページ.固定資産_決算額との差額))
                {
                    if (!決算書の減価償却費が0円か(data))
                    {
                        減価償却費で不一致を検出したか = true;
                        発生場所名一覧.Add(Properties.Resources.発生場所_決算書2_減価償却費の計算);
                    }
                }

                if (!DecimalIsNullOrEmpty(対象ページ.借入金利子差額))
                {
                    減価償却費以外で不一致を検出したか = true;
                    発生場所名一覧.Add(Properties.Resources.発生場所_決算書2_借入金利子の内訳);
                }

                if (!DecimalIsNullOrEmpty(対象ページ.修繕費_収支内訳書_ハ_差額))
                {
                    減価償却費以外で不一致を検出したか = true;
                    発生場所名一覧.Add(Properties.Resources.発生場所_決算書2_修繕費の内訳);
                }

                if (!DecimalIsNullOrEmpty(対象ページ.地代家賃_収支内訳書_9_差額))
                {
                    減価償却費以外で不一致を検出したか = true;
                    発生場所名一覧.Add(Properties.Resources.発生場所_決算書2_地代家賃の内訳);
                }
            }

            var 検査結果 = new 決算書データチェック結果B202()
            {
                NG発生帳票 = BOOT_MODULE.収支内訳書_不動産,
                NG発生ページ = ERR_PAGE.PAGE2,
                NG発生場所名 = 発生場所名一覧,
                減価償却費で不一致を検出したか = 減価償却費で不一致を検出したか,
                減価償却費以外で不一致を検出したか = 減価償却費以外で不一致を検出したか,
                固定資産が登録されているか = 固定資産が登録されているか(data)
            };
            B202メッセージ構築(検査結果, 2);
        }

        private void 減価償却費のチェック(収支内訳書_不動産所得用 data)
        {
            List<string> 発生場所名一覧 = new List<string>();

            // A place name is added only when three things hold: some page has a fixed-asset
            // difference, 損益金額_07 is empty, and Page2[0] has a 固定資産_普通償却費_計. Otherwise an empty
            // list is still passed on.
            if (減価償却費で不一致があるか(data))
            {
                if (決算書の減価償却費が0円か(data))
                {
                    if (固定資産が登録されているか(data))
                        発生場所名一覧.Add(Properties.Resources.発生場所_決算書1_減価償却費);
                }
            }

            var 検査結果 = new 決算書データチェック結果B203()
            {
                NG発生帳票 = BOOT_MODULE.収支内訳書_不動産,
                NG発生ページ = ERR_PAGE.PAGE1,
                NG発生場所名 = 発生場所名一覧
            };
            B203メッセージ構築(検査結果);
        }

        private bool 減価償却費で不一致があるか(収支内訳書_不動産所得用 data)
        {
            return data.Page2.Any(_ => !DecimalIsNullOrEmpty(_.固定資産_決算額との差額));
        }

        private bool 決算書の減価償却費が0円か(収支内訳書_不動産所得用 data)
        {
            return DecimalIsNullOrEmpty(data.Page1[0].損益金額_07);
        }

        private bool 固定資産が登録されているか(収支内訳書_不動産所得用 data)
        {
            return !DecimalIsNullOrEmpty(data.Page2[0].固定資産_普通償却費_計);
        }

        /// <summary>
        /// The blocking ID list depends on IsFudosanKengyo. A message counts when its エラー画面 is
        /// 起動しない or includes the 収支内訳書_不動産 bit. The first such message whose ID is in the list
        /// marks this form as a print error.
        /// </summary>
        public override void 印刷エラーのチェック()
        {
            List<お知らせメッセージID> ある場合出来ない印刷リストのチェック一覧;

            if (Container.JigyoshoAdp.IsFudosanKengyo)
            {
                ある場合出来ない印刷リストのチェック一覧 = 印刷エラー判定用白色不動産兼業エラーメッセージ一覧;
            }
            else
            {
                ある場合出来ない印刷リストのチェック一覧 = 印刷エラー判定用白色不動産専業エラーメッセージ一覧;
            }
            foreach (お知らせ項目 各メッセージ項目 in お知らせメッセージ一覧.Values)
            {
                if (各メッセージ項目.エラー画面 == BOOT_MODULE.起動しない
                    || (各メッセージ項目.エラー画面 & BOOT_MODULE.収支内訳書_不動産) != 0)
                {
                    if (ある場合出来ない印刷リストのチェック一覧.Exists(
                        (id) =>
                        {
                            return id == 各メッセージ項目.メッセージID;
                        }))
                    {
                        帳票エラー情報.Set(帳票名);
                        // Returning here also skips base.印刷エラーのチェック, which runs only when no
                        // blocking message was found.
                        return;
                    }
                }
            }
            帳票エラー情報.Remove(帳票名);

            base.印刷エラーのチェック();
        }

        public override bool 外部エラーが存在するか
        {
            get
            {
                // True as soon as any ID from 外部エラーメッセージID一覧_白不 is a key of the message
                // dictionary; false when none is, or the list is empty.
                foreach (var お知らせメッセージID in 外部エラーメッセージID一覧_白不)
                {
                    if (お知らせメッセージ一覧.ContainsKey(お知らせメッセージID))
                        return true;
                }

                return false;
            }
        }
    }
}
