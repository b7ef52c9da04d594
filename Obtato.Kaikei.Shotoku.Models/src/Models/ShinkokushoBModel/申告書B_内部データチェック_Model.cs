/*
 * Runs the cross-form consistency checks on return B data before totals are summed. Each check
 * reads figures from the main sheets, the land/building transfer statements or the stock
 * statement, raises the matching _Bizチェック flags on the fields at fault, and adds or removes one
 * notice in the message dictionary given to the constructor. CheckForSumUp fixes the order:
 * ClearBizチェック resets most flags first so each check only has to raise them, then the notice
 * checks run, and last the dialog checks write error properties on the dialog data. All notice
 * changes go through Setお知らせメッセージ, which is keyed by message ID, so a rerun replaces or deletes
 * the earlier notice and never adds a second one. Checks over the transfer statements loop over
 * the selected number of sheets, call a per-sheet helper that appends link items to one shared
 * お知らせリンク, and OR the per-sheet results into one flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Properties;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// Implements the data-check interface; the only state it holds is the caller's message
    /// dictionary, so Dispose has nothing to release.
    /// </summary>
    public class 申告書B_内部データチェック_Model : I申告書B_データチェック_Model, IDisposable
    {
        /// <summary>
        /// Holds the dictionary object passed in, not a copy, so every add or remove made by a
        /// check is seen by the caller and stays there between runs.
        /// </summary>
        private IDictionary<お知らせメッセージID, お知らせ項目> お知らせメッセージ一覧;

        /// <summary>
        /// The dictionary must be non-null and writable, because Setお知らせメッセージ indexes into it and
        /// removes from it with no null check.
        /// </summary>
        public 申告書B_内部データチェック_Model(IDictionary<お知らせメッセージID, お知らせ項目> messageDic)
        {
            this.お知らせメッセージ一覧 = messageDic;
        }

        /// <summary>
        /// Empty because the class owns no resources; the message dictionary belongs to the caller.
        /// </summary>
        public void Dispose()
        {
        }

        #region メソッド 一括データチェック系

        /// <summary>
        /// 集計用のデータチェック
        /// </summary>
        /// <param name="data">所得税申告書データ</param>
        /// <param name="otherData">addin側から渡してもらうデータ</param>
        public void CheckForSumUp(ref 所得税申告書 data, 外部データ_Model_Base otherData)
        {
            // A direct cast: a null 申告書B passes through as null and is handled next, but any
            // object of another runtime type throws InvalidCastException here.
            申告書B_V2_0 b = (申告書B_V2_0)data.申告書B;
            if (b == null)
            {
                // Leaves every notice and flag as it was, because no clearing runs before this
                // return.
                return;
            }

            // とりあえずビジチェック初期化（入力で初期化が落ちている可能性があるため）
            ClearBizチェック(b, otherData.帳票選択);

            // ---------メッセージ表示項目---------

            // 「延納届出額」
            Check延納届出額(b);
            
            // 「災害減免額」
            Check災害減免額(b, otherData.帳票選択);
            
            // 「所得金額」の合計額が損益通算の計算書よりも大きい場合
            Check所得金額(b, otherData.帳票選択);

            // 「雑損控除」の金額が違う
            Check雑損控除(b, otherData.帳票選択);

            // 「勤労学生」
            Check勤労学生控除(b, otherData.帳票選択);
            
            // 譲渡所得の内訳書
            Check譲渡所得の内訳書_あなたの持分(b, otherData.帳票選択);
            // The land/building checks from here on each test the selected sheet count themselves
            // and, when the statement is not selected, remove their notice and return early.
            Check譲渡所得の内訳書_償却費相当額(b, otherData.帳票選択);

            // Also rewrites the derived total and difference fields on page 3 of each sheet, so it
            // must run before anything reads those fields.
            Check譲渡所得の内訳書_譲渡所得金額の計算(b, otherData.帳票選択);
            // Flags a sheet where both the page 3 calculation and the page 4 section 6 hold input;
            // the mismatch check above skips that comparison for such sheets.
            Check譲渡所得の内訳書_譲渡所得金額の計算_重複(b, otherData.帳票選択);
            // Posts C508 and then fills the sheet name into the stored message text.
            Check譲渡所得の内訳書_区分選択(b, otherData.帳票選択);

            // 第三表
            Check第三表_特例適用条文_件数超過(b, otherData.帳票選択);
            // Stock-statement article check, B314; it can only report when 第三表 is selected.
            Check第三表_特例適用条文_入力不備_株式(b, otherData.帳票選択);
            // Land/building article check, C503; it runs only when both the statement and 第三表 are
            // selected.
            Check第三表_特例適用条文_入力不備_譲渡(b, otherData.帳票選択);
            
            // 第四表
            Check第四表_特例適用条文_転記制限(b, otherData.帳票選択);
            Check第三表_山林所得の所得金額(b, otherData.帳票選択);
            Check第三表_山林所得の税額(b, otherData.帳票選択);
            Check第三表_退職所得の所得金額(b, otherData.帳票選択);
            Check第三表_退職所得の税額(b, otherData.帳票選択);
            // Posts B324 when 第四表 is selected but none of its loss figures is in use.
            Check第四表_使用の妥当性(b, otherData.帳票選択);
            // Reads the birth date on 第一表 whatever the sheet selection.
            Check第一表_公的年金等入力時の生年月日未入力(b, otherData.帳票選択);
            // Combines five personal-number sub-checks into the single notice B327.
            Check個人番号(b, otherData.帳票選択);

            // 譲渡所得の内訳書 5面
            Check譲渡所得の内訳書_5面(b, otherData.帳票選択);
            // Works only on the first land/building sheet, as the 5面 check just before it does.
            Check譲渡所得の内訳書_被相続人居住用家屋の敷地等に該当する部分(b, otherData.帳票選択);

            // 第一表
            Check第一表_所得から差し引かれる金額表示(b);

            // 被災事業用資産の損失額の差額
            Check第四表_被災事業用資産の損失額の差額(b, otherData.帳票選択);

            // 編集チェックボックスのＯＮ
            Check編集チェックボックスON(b, otherData);
            
            // 翌年に繰り越す損失額 103,104,203,204
            Check翌年に繰り越す損失額(b.AsV100(), otherData.帳票選択);
            
            // 第一表　収入金額等の帳簿の記帳状況
            Check第一表_収入金額等の帳簿の記帳状況区分(b.AsV100());
            
            // 雑所得[業務]の収支内訳書の提出要否
            Check雑所得_業務_の収支内訳書の提出要否(b.AsV110());

            // 第二表
            Check第二表_配偶者や親族に関する事項の住宅(b.AsV130());
            // Uses the AsV130 view of the data, as the housing check before it does.
            Check第一表_令和６年分特別税額控除の人数(b.AsV130());
            // Checks the special tax credit amount against the edited subtotal flag on 第一表.
            Check第一表_令和６年分特別税額控除の金額(b.AsV130());

            //------ここからはダイアログのチェック------
            // メッセージ項目ではなく、ダイアログの入力値として保持しているので、
            // データをまとめる時はこの4つをチェック

            // 寡婦（一人親）控除
            CheckDialog寡婦ひとり親控除(b);

            // 氏名生年月日の未設定エラー
            CheckDialog氏名生年月日(b);

            // 雑損控除と災害減免額の設定エラー
            CheckDialog雑損控除_災害減免額(b);

            // 専従者控除額
            CheckDialog専従者控除額(b);
        }

        /// <summary>
        /// 集計用のデータチェック
        /// </summary>
        /// <param name="data"></param>
        /// <param name="otherData">addin側から渡してもらうデータ</param>
        public void CheckForSumUpExternal(ref 所得税申告書 data, 外部データ_Model_Base otherData)
        {
            // Passes the same ref argument straight through, so both entry points behave the same.
            this.CheckForSumUp(ref data, otherData);
        }
        #endregion

        #region メソッド
        /// <summary>
        /// The indexer assignment replaces any existing entry with the same ID, so a check that
        /// runs again overwrites its old notice; removing an ID that is not present leaves the
        /// dictionary unchanged.
        /// </summary>
        private void Setお知らせメッセージ(bool isDisp, お知らせメッセージID id, お知らせリンク 発生場所)
        {
            if (isDisp)
            {
                // 発生場所 is stored with the message only on this path; callers pass null only
                // together with isDisp false, so a null location is never stored.
                お知らせメッセージ一覧[id] = お知らせ項目.Message(id, false, 発生場所);
            }
            else
            {
                // A check that finds nothing removes the notice its earlier run may have posted.
                お知らせメッセージ一覧.Remove(id);
            }
        }

        /// <summary>
        /// 全てのビジリエーションチェックフラグをクリア
        /// </summary>
        private void ClearBizチェック(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択)
        {
            // 第一表
            data.Page1.収入金額等.AsV30().雑_公的年金等_キ_Bizチェック = false;
            data.Page1.延納の届出.延納届出額_Bizチェック = false;
            data.Page1.税金の計算.災害減免額_外国税額控除_金額_Bizチェック = false;
            data.Page1.所得金額.合計_09_Bizチェック = false;
            data.Page1.差引金額.雑損控除_10_Bizチェック = false;
            data.Page1.AsV20().勤労学生控除_Bizチェック = false;
            data.Page1.AsV60().個人番号_Bizチェック = false;
            data.Page1.収入金額等.AsV100().事業_営業等_区分_Bizチェック = false;
            data.Page1.収入金額等.AsV100().事業_農業_区分_Bizチェック = false;
            data.Page1.収入金額等.AsV100().不動産_区分2_Bizチェック = false;
            data.Page2Main.徴収方法の選択_Bizチェック = false;

            // 第二表
            var page2 = data.Page2Main.AsV110();
            page2.個人番号_配偶者_Bizチェック = false;
            // Clears exactly four dependant rows, the same row count Check第二表_扶養親族の個人番号 treats as
            // the limit before it flags only the first row.
            for (var i = 0; i < 4; ++i)
            {
                page2.扶養控除_V2[i].個人番号_控除対象扶養親族_Bizチェック = false;
            }
            // The loop bound is the same totalDigits value the business-employee number check
            // compares against when it decides between per-row and first-row flags.
            for (var i = 0; i < page2.事業専従者_V2_totalDigits; ++i)
            {
                page2.事業専従者_V2[i].個人番号_事業専従者_Bizチェック = false;
            }
            page2.個人番号_退職所得配偶者_Bizチェック = false;

            // 第三表
            if (帳票選択.第三表)
            {
                // Page 3 flags are reset only when 第三表 is selected; otherwise they keep whatever
                // value they had.
                var page3 = data.Shinkoku3;
                page3.特例適用条文_警告_Bizチェック = false;
                page3.収入金額_分離課税_短期譲渡_警告_Bizチェック = false;
                page3.収入金額_分離課税_長期譲渡_警告_Bizチェック = false;
                page3.所得金額_分離課税_短期譲渡_警告_Bizチェック = false;
                page3.所得金額_分離課税_長期譲渡_警告_Bizチェック = false;
                page3.分離課税の短期_長期譲渡所得に関する事項_警告_Bizチェック = false;
                page3.特例適用条文_情報_Bizチェック = false;
                page3.収入金額_分離課税_短期譲渡_情報_Bizチェック = false;
                page3.収入金額_分離課税_長期譲渡_情報_Bizチェック = false;
                page3.所得金額_分離課税_短期譲渡_情報_Bizチェック = false;
                page3.所得金額_分離課税_長期譲渡_情報_Bizチェック = false;
                page3.分離課税の短期_長期譲渡所得に関する事項_情報_Bizチェック = false;
                page3.所得金額_山林_Bizチェック = false;
                page3.所得金額_退職_Bizチェック = false;
                page3.税金の計算_税額_対応分_78_Bizチェック = false;
                page3.税金の計算_税額_対応分_79_Bizチェック = false;
                page3.税金の計算_税額_対応分_80_Bizチェック = false;
                page3.税金の計算_課税される所得金額_対応分_70_Bizチェック = false;
            }

            // 第四表
            if (帳票選択.第四表)
            {
                // Page 4 flags, including the damaged-asset difference flag raised by
                // Check第四表_被災事業用資産の損失額の差額, are reset only when 第四表 is selected.
                var page4p1 = data.Shinkoku4Page1;
                var page4p2 = data.Shinkoku4Page2;
                page4p1.B_譲渡_短期_分離_警告_Bizチェック = false;
                page4p1.B_譲渡_長期_分離_警告_Bizチェック = false;
                page4p1.B_譲渡_短期_分離_情報_Bizチェック = false;
                page4p1.B_譲渡_長期_分離_情報_Bizチェック = false;
                page4p1.申告書BShinkoku4Page1特例適用条文_Bizチェック = false;
                page4p2.被災事業用資産の損失額の差額_Bizチェック = false;
                page4p2.繰越損失を差し引く計算の差額_Bizチェック = false;
            }

            // When the land/building statement is not selected its flags are left untouched, and
            // the land/building checks then raise nothing.
            if (帳票選択.譲渡所得の内訳書_土地_建物用)
            {
                // Walks every TochiTate element, while the checks walk only up to 土地建物用作成枚数, so
                // sheets beyond that count are cleared but never flagged.
                foreach (var tochiTate in data.TochiTate)
                {
                    var page1 = tochiTate.TochiTatePage1;
                    var tochiTatePage2 = tochiTate.TochiTatePage2;
                    var page3 = tochiTate.TochiTatePage3;
                    var page4 = tochiTate.TochiTatePage4;
                    page1.提出枚数_Bizチェック = false;   		
                    tochiTatePage2.譲渡価額_Bizチェック = false;   		
                    page3.取得費の計算_取得費_Bizチェック = false;   		
                    page3.譲渡売却するために支払った費用_譲渡費用_Bizチェック = false;   		
                    page3.償却費相当額の計算_ハ償却費相当額_Bizチェック = false; 
                    page3.譲渡所得金額の計算_Bizチェック = false;   		
                    page3.譲渡所得金額の計算等_特例適用条文_Bizチェック = false; 	
                    page3.譲渡所得金額の計算_区分_Bizチェック = false;   		
                    page4.譲渡所得金額の計算1_Bizチェック = false;   		
                    page4.譲渡所得金額の計算2_Bizチェック = false;   		
                    page4.譲渡所得金額の計算1特例適用条文_Bizチェック = false; 
                    page4.譲渡所得金額の計算2特例適用条文_Bizチェック = false; 
                    page4.譲渡所得金額の計算1_区分_Bizチェック = false;   		
                    page4.譲渡所得金額の計算2_区分_Bizチェック = false;
                }
                // The 5面 flags sit only on the first sheet, so this step needs TochiTate to hold
                // at least one element whenever the statement is selected.
                var page51 = data.TochiTate[0].AsV20().TochiTatePage5_1;
                page51.譲渡所得の内訳書の5面_Bizチェック = false;
                page51.被相続人居住用家屋の敷地等に該当する部分_Bizチェック = false;
            }

            // Clears the stock-statement article flag that Check第三表_特例適用条文_入力不備_株式 sets.
            if (帳票選択.株式等に係る譲渡所得等の金額の計算明細書)
            {
                data.JotoPage1.特例適用条文_Bizチェック = false;
            }

            // Clears the attached-table flag on FuhyoPage2 when that table is selected.
            if (帳票選択.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用)
            {
                data.FuhyoPage2.本年度で差し引くことのできなかった上場株式等に係る譲渡損失の金額_Bizチェック = false;
            }
        }

        /// <summary>
        /// 延納届出額のチェック
        /// </summary>
        /// <param name="data"></param>
        private void Check延納届出額(申告書B_V2_0 data)
        {
            var targetFlag = false;

            // 還付される税金(43)が0で、3期分の延納届出額上限より大きい場合はエラー
            var refund = data.Page1.税金の計算.第3期分の税額_還付される税金_43.AsAmount();
            // The upper limit and the requested amount both come from the deferral dialog and are
            // compared as amounts.
            var limit = data.申告書B_ダイアログ.延納届出.延納届出上限額.AsAmount();
            var value = data.申告書B_ダイアログ.延納届出.延納届出額.AsAmount();

            // Reports only when no refund is due and the request is over the limit; for example
            // limit 100,000 and request 120,000 with a zero refund is flagged, while the same
            // figures with a refund of 5,000 are not.
            if (refund.IsZero && limit < value)
            {
                targetFlag = true;
                data.Page1.延納の届出.延納届出額_Bizチェック = true;
            }

            // The link is built on every call, but it is stored only when the flag is set, because
            // false removes A105.
            var linkitemP1 = new お知らせリンク.LinkItem
            {
                帳票 = BOOT_MODULE.申告書B,
                page = ERR_PAGE.第一表,
                name = Resources.発生場所_第一表_延納の届出,
            };
            var place = new お知らせリンク();
            place.Add(linkitemP1);

            Setお知らせメッセージ(targetFlag, お知らせメッセージID.A105, place);
        }

        /// <summary>
        /// 災害減免額のチェック
        /// </summary>
        /// <param name="data"></param>
        private void Check災害減免額(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択)
        {
            // Raises A106 when the disaster reduction is ticked while income, less the
            // separate-tax special deductions, is above ten million yen.
            var targetFlag = false;

            // 総所得金額に第三表または四表を足したものから分離課税の特別控除額を引いた値が1000万円を超える場合はエラー
            var total = data.Page1.総所得金額.AsAmount();
            // Starts at zero, so without 第三表 or 第四表 the threshold test uses 総所得金額 alone.
            Amount 分離課税譲渡所得特別控除額 = 0m;

            if (帳票選択.第三表 || 帳票選択.第四表)
            {
                // The sliding-board segments supply the special deductions for separately taxed
                // transfer income.
                var segments = data.申告書B_スライディングボード.分離課税の譲渡所得金額の計算;

                // Caps each row's special deduction at its post-offset difference; for example a
                // deduction of 30,000,000 against a difference of 12,000,000 contributes
                // 12,000,000, and SetZeroIfMinus is applied to the capped value before it is
                // returned.
                Amount GetMeisai(分離課税の譲渡所得金額の計算_明細 meisai)
                {
                    var 譲渡所得金額の特別控除額 = meisai.特別控除額.AsAmount();
                    var 差引金額 = meisai.差引金額_区分通算後.AsAmount();

                    if (差引金額 < 譲渡所得金額の特別控除額)
                    {
                        譲渡所得金額の特別控除額 = 差引金額;
                    }
                    譲渡所得金額の特別控除額.SetZeroIfMinus();
                    return 譲渡所得金額の特別控除額;
                }

                // Adds five rows, picked by parsing their kind values: the short-term reduced and
                // total rows and three long-term rows.
                分離課税譲渡所得特別控除額
                    = GetMeisai(segments.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.短期_E_軽減)])
                    + GetMeisai(segments.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.短期_合計)])
                    + GetMeisai(segments.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.長期_E_軽課)])
                    + GetMeisai(segments.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.長期_特_特定株式以外)])
                    + GetMeisai(segments.明細[KbnExtension.Parse(分離課税の譲渡所得金額の計算_明細種別.長期_特_特定株式)]);
            }

            // The threshold is 1000 * 10000 = 10,000,000 yen with a strict comparison; for example
            // a total of 15,000,000 less 6,000,000 in deductions leaves 9,000,000 and is not
            // flagged.
            if (data.申告書B_ダイアログ.災害減免額等.災害減免額_チェック
                && 1000 * 10000 < total - 分離課税譲渡所得特別控除額)
            {
                targetFlag = true;
                data.Page1.税金の計算.災害減免額_外国税額控除_金額_Bizチェック = true;
            }

            var linkitemP1 = new お知らせリンク.LinkItem
            {
                帳票 = BOOT_MODULE.申告書B,
                page = ERR_PAGE.第一表,
                name = Resources.発生場所_第一表_災害免除額,
            };
            var place = new お知らせリンク();
            place.Add(linkitemP1);

            this.Setお知らせメッセージ(targetFlag, お知らせメッセージID.A106, place);
        }

        /// <summary>
        /// 所得金額のチェック
        /// </summary>
        private void Check所得金額(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択)
        {
            var targetFlag = false;
            // Runs only without 第四表; when 第四表 is selected C501 is always removed.
            if (!帳票選択.第四表)
            {
                var 所得金額の長期分離 = ShinkokushoBSumUpModelBase.Sub(data.損益の通算の計算書.損益通算.所得金額.合計額, data.損益の通算の計算書.損益通算.所得金額.長期_分離).AsAmount();
                
                if (所得金額の長期分離 < 0m)
                {
                    targetFlag = true;
                    data.Page1.所得金額.合計_09_Bizチェック = true;
                }
            }

            var linkitem = new お知らせリンク.LinkItem
            {
                帳票 = BOOT_MODULE.申告書B,
                page = ERR_PAGE.第一表,
                name = Resources.発生場所_第一表_合計所得額,
            };
            var place = new お知らせリンク();
            place.Add(linkitem);

            // Removes C501 when the difference is zero or more, so a later correction clears the
            // notice.
            Setお知らせメッセージ(targetFlag, お知らせメッセージID.C501, place);
        }

        /// <summary>
        /// 雑損控除のチェック
        /// </summary>
        /// <param name="data"></param>
        private void Check雑損控除(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択)
        {
            // Checks whether the casualty loss deduction is larger than total income.
            var targetFlag = false;

            var 総所得金額 = data.Page1.総所得金額.AsAmount();
            var 雑損控除 = data.Page1.差引金額.雑損控除_10.AsAmount();
               
            // A negative total income skips the test entirely and removes C502.
            if (0m <= 総所得金額)
            {
                // For example a total of 1,000,000 and a deduction of 1,200,000 leaves -200,000,
                // which is flagged unless 第四表 is selected.
                var 純分離譲渡以外の所得金額 = 総所得金額 - 雑損控除;
                if (純分離譲渡以外の所得金額 < 0m && !帳票選択.第四表)
                {
                    targetFlag = true;
                    data.Page1.差引金額.雑損控除_10_Bizチェック = true;
                }
            }

            var linkitem = new お知らせリンク.LinkItem
            {
                帳票 = BOOT_MODULE.申告書B,
                page = ERR_PAGE.第一表,
                name = Resources.発生場所_第一表_雑損控除額
            };
            var place = new お知らせリンク();
            place.Add(linkitem);

            Setお知らせメッセージ(targetFlag, お知らせメッセージID.C502, place);
        }

        /// <summary>
        /// 勤労学生控除のチェック
        /// </summary>
        private void Check勤労学生控除(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択)
        {
            // The working-student deduction is reported only when both parts hold: the basic
            // eligibility and other income above the limit.
            var targetFlag = false;
            var honninKintoFlag = false;

            // 「本人が所得税の申告書に勤労学生控除として記載した事項に係るものかどうか。」がTRUEか
            // 合計所得金額の 第一表欄の09の合計金額が65万円以下か
            var gokei = data.Page1.合計所得金額.AsAmount();
            // Reads the taxpayer's own working-student tick from the sliding-board data.
            var honninKinto = data.申告書B_スライディングボード.本人該当事項等_V2_0.本人該当事項;
            // The income limit 650,000 is inclusive; 650,000 passes and 650,001 does not.
            if (gokei <= 650000m && honninKinto.勤労学生控除)
            {
                honninKintoFlag = true;
            }

            // +以下を足した値が10万円を超えるとNG
            Amount 他の所得金額 = 0m;

            // ３）第１表の所得金額欄の03,04,05,08,09の各欄
            他の所得金額 += data.Page1.所得金額.不動産_03;
            // Line items are added one by one into 他の所得金額 through Amount's += operator.
            他の所得金額 += data.Page1.所得金額.利子_04;
            他の所得金額 += data.Page1.所得金額.配当_05;
            他の所得金額 += data.Page1.所得金額.総合譲渡_一時_08;

            // 第３表の短期長期それぞれの所得項目
            if (帳票選択.第三表)
            {
                // Page 3 amounts join the sum only when 第三表 is selected; otherwise they add
                // nothing.
                var page3 = data.Shinkoku3;
                他の所得金額 += page3.所得金額_分離課税_短期譲渡_一般分;
                他の所得金額 += page3.所得金額_分離課税_短期譲渡_軽減分;
                他の所得金額 += page3.所得金額_分離課税_長期譲渡_一般分;
                他の所得金額 += page3.所得金額_分離課税_長期譲渡_特定分;
                他の所得金額 += page3.所得金額_分離課税_長期譲渡_軽課分;
                他の所得金額 += page3.所得金額_分離課税_株式等の譲渡_未公開分;
                他の所得金額 += page3.所得金額_分離課税_株式等の譲渡_上場分;
                他の所得金額 += page3.所得金額_分離課税_上場株式等の配当;
                他の所得金額 += page3.所得金額_分離課税_先物取引;
                他の所得金額 += page3.所得金額_山林;
            }

            // 第４表１枚目の短期長期それぞれの所得項目
            if (帳票選択.第四表)
            {
                // Page 4 sheet 1 figures are added only when 第四表 is selected, so with both sheets
                // selected both sets of lines count.
                var page4 = data.Shinkoku4Page1;
                他の所得金額 += page4.B_譲渡_短期_分離_E損失額又は所得金額;
                他の所得金額 += page4.B_譲渡_短期_総合_E損失額又は所得金額_下段;
                他の所得金額 += page4.B_譲渡_長期_分離_E損失額又は所得金額_下段;
                他の所得金額 += page4.B_譲渡_長期_総合_E損失額又は所得金額下段;
                他の所得金額 += page4.B_一時_E損失額又は所得金額下段;
                他の所得金額 += page4.C_山林_E損失額又は所得金額;
                他の所得金額 += page4.E_株式等の譲渡_未公開分_E損失額又は所得金額;
                他の所得金額 += page4.E_株式等の譲渡_上場分_E損失額又は所得金額;
                他の所得金額 += page4.E_上場株式等の配当_E損失額又は取得金額;
                他の所得金額 += page4.F_先物取引_E損失額又は所得金額;
            }

            // The 100,000 bound is strict; for example total income 600,000 with the tick and
            // other income of 120,000 is flagged, while other income of exactly 100,000 is not.
            if (honninKintoFlag && (100000m < 他の所得金額))
            {
                targetFlag = true;
                data.Page1.AsV20().勤労学生控除_Bizチェック = true;
            }

            var linkitem = new お知らせリンク.LinkItem
            {
                帳票 = BOOT_MODULE.申告書B,
                page = ERR_PAGE.第一表,
                name = Resources.発生場所_第一表_勤労学生控除
            };

            // Only one location, the 第一表 deduction field, is linked to B319.
            お知らせリンク place = new お知らせリンク();
            place.Add(linkitem);
            this.Setお知らせメッセージ(targetFlag, お知らせメッセージID.B319, place);
        }

        /// <summary>
        /// 第１表、譲渡内訳書２のあなたの持分のチェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool Check譲渡所得の内訳書_あなたの持分_ForOneSet(申告書B_V2_0 data, int index, お知らせリンク 発生場所)
        {
            // A sheet is reported as soon as any share field or any co-owner detail holds input.
            var targetFlag = false;
            var page2 = data.TochiTate[index].TochiTatePage2;
            var page3 = data.TochiTate[index].TochiTatePage3;
            // A share counts as entered when the nullable field has a value, zero included.
            if (page2.あなたの持分_土地_上段.HasValue
              || page2.あなたの持分_土地_下段.HasValue
              || page2.あなたの持分_建物_上段.HasValue
              || page2.あなたの持分_建物_下段.HasValue
              )
            {
                targetFlag = true;
            }

            // Every co-owner row is checked and no break is taken, but one entry anywhere is
            // enough to set the flag.
            foreach (var kyoyusha in page2.共有者)
            {
                if (!string.IsNullOrEmpty(kyoyusha.共有者の住所_氏名_住所_上段.Value)) { targetFlag = true; }
                if (!string.IsNullOrEmpty(kyoyusha.共有者の住所_氏名_住所_下段.Value)) { targetFlag = true; }
                if (!string.IsNullOrEmpty(kyoyusha.共有者の住所_氏名_氏名.Value)) { targetFlag = true; }
                
                if (kyoyusha.共有者の持分_土地_上段.HasValue) { targetFlag = true; }
                if (kyoyusha.共有者の持分_土地_下段.HasValue) { targetFlag = true; }
                if (kyoyusha.共有者の持分_建物_上段.HasValue) { targetFlag = true; }
                if (kyoyusha.共有者の持分_建物_下段.HasValue) { targetFlag = true; }
            }

            // The flags go on the transfer price, acquisition cost and selling-cost fields, which
            // the shared ownership affects, rather than on the share fields.
            if (targetFlag)
            {
                page2.譲渡価額_Bizチェック = true;
                page3.取得費の計算_取得費_Bizチェック = true;
                page3.譲渡売却するために支払った費用_譲渡費用_Bizチェック = true;
                // One LinkItem variable is added, then pointed at the 付表3 fields and added again
                // twice, so a flagged sheet contributes three locations.
                var linkitem = new お知らせリンク.LinkItem
                {
                    帳票 = BOOT_MODULE.譲渡所得の内訳書_土地_建物用,
                    index = index,
                    page = ERR_PAGE.付表2,
                    name = Resources.発生場所_付表2_譲渡価額
                };
                // The shown sheet number is 1-based, so index 0 reads 1枚目.
                linkitem.additionalLinkText = $"{index + 1}枚目" + "：" + Resources.発生場所_付表2_譲渡価額;
                発生場所.Add(linkitem);

                linkitem.page = ERR_PAGE.付表3;
                linkitem.name = Resources.発生場所_付表3_取得費;
                linkitem.additionalLinkText = $"{index + 1}枚目" + "：" + Resources.発生場所_付表3_取得費;
                発生場所.Add(linkitem);

                linkitem.page = ERR_PAGE.付表3;
                linkitem.name = Resources.発生場所_付表3_譲渡費用;
                linkitem.additionalLinkText = $"{index + 1}枚目" + "：" + Resources.発生場所_付表3_譲渡費用;
                発生場所.Add(linkitem);
            }
            return targetFlag;
        }
        
        /// <summary>
        /// 第１表、譲渡内訳書２のあなたの持分のチェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private void Check譲渡所得の内訳書_あなたの持分(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択)
        {
            // Aggregates the per-sheet shared-ownership results into notice C507.
            var targetFlag = false;

            // The null location is safe because a false flag only removes the entry.
            if (!帳票選択.譲渡所得の内訳書_土地_建物用)
            {
                Setお知らせメッセージ(false, お知らせメッセージID.C507, null);
                return;
            }

            お知らせリンク place = new お知らせリンク();
            // Indexes TochiTate from 0 to 土地建物用作成枚数 - 1, so the list must hold at least that many
            // sheets.
            for (int i = 0; i < 帳票選択.土地建物用作成枚数; ++i)
            {
                // Compound |= always runs the helper, so every sheet is checked and contributes
                // its links even after an earlier sheet was flagged.
                targetFlag |= Check譲渡所得の内訳書_あなたの持分_ForOneSet(data, i, place);
            }
            Setお知らせメッセージ(targetFlag, お知らせメッセージID.C507, place);
        }

        /// <summary>
        /// 第１表、譲渡内訳書３の償却費相当額のチェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool Check譲渡所得の内訳書_償却費相当額_ForOneSet(申告書B_V2_0 data, int index, お知らせリンク 発生場所)
        {
            // Flags a sheet where a building purchase price is entered but the
            // depreciation-equivalent amount is empty.
            var targetFlag = false;
            var page3 = data.TochiTate[index].TochiTatePage3;
            // Without a building price nothing is checked, whatever the depreciation field holds.
            if (page3.償却費相当額の計算_建物の購入建築価額.HasValue)
            {
                if (!page3.償却費相当額の計算_ハ償却費相当額.HasValue)
                {
                    targetFlag = true;
                    page3.償却費相当額の計算_ハ償却費相当額_Bizチェック = true;
                    var linkitem = new お知らせリンク.LinkItem
                    {
                        帳票 = BOOT_MODULE.譲渡所得の内訳書_土地_建物用,
                        page = ERR_PAGE.付表3,
                        index = index,
                        name = Resources.発生場所_付表3_償却費相当額
                    };
                    linkitem.additionalLinkText = $"{index + 1}枚目" + "：" + Resources.発生場所_付表3_償却費相当額;
                    発生場所.Add(linkitem);
                }
            }
            return targetFlag;
        }

        /// <summary>
        /// 第１表、譲渡内訳書３の償却費相当額のチェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private void Check譲渡所得の内訳書_償却費相当額(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択)
        {
            // Clears B303 when the land/building statement is not selected.
            if (!帳票選択.譲渡所得の内訳書_土地_建物用)
            {
                Setお知らせメッセージ(false, お知らせメッセージID.B303, null);
                return;
            }

            // Every sheet adds its own link, so B303 lists each sheet at fault.
            var targetFlag = false;
            お知らせリンク place = new お知らせリンク();
            // Uses the same selected sheet count as the other land/building checks.
            for (int i = 0; i < 帳票選択.土地建物用作成枚数; ++i)
            {
                targetFlag |= Check譲渡所得の内訳書_償却費相当額_ForOneSet(data, i, place);
            }
            Setお知らせメッセージ(targetFlag, お知らせメッセージID.B303, place);
        }

        /// <summary>
        /// 第１表、譲渡内訳書２の譲渡所得金額の計算のチェック
        /// </summary>
        /// <param name="data"></param>
        private Pair<bool, bool> Check譲渡所得の内訳書_譲渡所得金額の計算_ForOneSet(
            申告書B_V2_0 data, in 申告設定.帳票選択 帳票選択, int index,
            Pair<お知らせリンク, お知らせリンク> 発生場所
        )
        {
            // The first flag is a mismatch between total revenue and the transfer price (B304);
            // the second is a mismatch between total expenses and acquisition plus selling costs
            // (B316).
            var 縦長_譲渡価額flag = false;
            var 縦長_取得費flag = false;

            var page2 = data.TochiTate[index].TochiTatePage2;
            var page3 = data.TochiTate[index].TochiTatePage3;

            // Clears the six derived fields on every run, so figures from an earlier mismatch do
            // not remain once the data agrees or the comparison is skipped.
            page3.譲渡所得金額の計算_収入金額_合計 = null;
            page3.譲渡所得金額の計算_収入金額_譲渡価額_差額 = null;
            page3.譲渡所得金額の計算_収入金額_取得費_譲渡価額_差額 = null;
            page3.譲渡所得金額の計算_必要経費_合計 = null;
            page3.譲渡所得金額の計算_必要経費_譲渡価額_差額 = null;
            page3.譲渡所得金額の計算_必要経費_取得費_譲渡価額_差額 = null;

            // The totals are compared only when page 4 section 6 is empty; sheets with input there
            // are left to the overlap check.
            if (!IsInput譲渡所得の内訳書4面6(data, 帳票選択, index))
            {
                //縦長　譲渡所得金額の計算の収入金額の合計
                Func<decimal?, decimal?, decimal?> sum = (a, b) =>
                {
                    // Returns null only when both sides are empty, so a section whose amounts are
                    // all empty keeps a null total rather than zero; when either side has a value
                    // the two are added through AsAmount.
                    if (!a.HasValue && !b.HasValue)
                    {
                        return null;
                    }
                    return a.AsAmount() + b.AsAmount();
                };

                // Sums the revenue column over every calculation segment on page 3.
                decimal? 譲渡所得金額の計算_収入金額ＤＥ合計 = null;
                foreach (var segment in page3.譲渡所得金額の計算等)
                {
                    譲渡所得金額の計算_収入金額ＤＥ合計 = sum(譲渡所得金額の計算_収入金額ＤＥ合計, segment.譲渡所得金額の計算_収入金額);
                }
                // The transfer price comes from page 2 and is the reference the segment revenues
                // must match.
                var 譲渡価額 = page2.譲渡価額.AsAmount();
                // For example a price of 50,000,000 against segments of 30,000,000 and 15,000,000
                // gives 45,000,000, which does not match and sets the first flag.
                if (譲渡所得金額の計算_収入金額ＤＥ合計.AsAmount() != 譲渡価額)
                {
                    縦長_譲渡価額flag = true;
                    // Stores price minus total, 5,000,000 in that example, so a positive
                    // difference means the segments fall short.
                    page3.譲渡所得金額の計算_収入金額_譲渡価額_差額 = 譲渡価額 - 譲渡所得金額の計算_収入金額ＤＥ合計.AsAmount();
                }

                // Sums the expense column the same way, starting from null.
                decimal? 譲渡所得金額の計算_必要経費ＤＥ合計 = null;
                foreach (var segment in page3.譲渡所得金額の計算等)
                {
                    譲渡所得金額の計算_必要経費ＤＥ合計 = sum(譲渡所得金額の計算_必要経費ＤＥ合計, segment.譲渡所得金額の計算_必要経費);
                }
                // Expenses must equal the acquisition cost plus the selling cost, both taken from
                // page 3.
                var 取得費の計算_取得費 = page3.取得費の計算_取得費.AsAmount();
                var 譲渡売却するために支払った費用_譲渡費用 = page3.譲渡売却するために支払った費用_譲渡費用.AsAmount();
                // For example costs of 20,000,000 and 1,500,000 against segment expenses of
                // 21,000,000 do not match.
                if (譲渡所得金額の計算_必要経費ＤＥ合計.AsAmount() != (取得費の計算_取得費 + 譲渡売却するために支払った費用_譲渡費用).AsAmount())
                {
                    縦長_取得費flag = true;
                    // Stores costs minus segment total, 500,000 in that example; only this
                    // difference and the revenue difference are ever filled here.
                    page3.譲渡所得金額の計算_必要経費_取得費_譲渡価額_差額 = (取得費の計算_取得費 + 譲渡売却するために支払った費用_譲渡費用).AsAmount() - 譲渡所得金額の計算_必要経費ＤＥ合計.AsAmount();
                }

                // The revenue and expense totals are written back only when at least one side
                // mismatches, otherwise they stay null.
                if (縦長_譲渡価額flag || 縦長_取得費flag)
                {
                    page3.譲渡所得金額の計算_収入金額_合計 = 譲渡所得金額の計算_収入金額ＤＥ合計;
                    page3.譲渡所得金額の計算_必要経費_合計 = 譲渡所得金額の計算_必要経費ＤＥ合計;
                    var linkitem = new お知らせリンク.LinkItem
                    {
                        帳票 = BOOT_MODULE.譲渡所得の内訳書_土地_建物用,
                        page = ERR_PAGE.付表3,
                        index = index
                    };
                    // Picks the three-line location name when both sides mismatch and the two-line
                    // name when only one does.
                    if (縦長_譲渡価額flag)
                    {
                        linkitem.name = 縦長_取得費flag ? Resources.発生場所_付表3_譲渡所得金額の計算_3行用 : Resources.発生場所_付表3_譲渡所得金額の計算_2行用;
                        linkitem.additionalLinkText = $"{index + 1}枚目：" + Resources.発生場所_付表3_譲渡所得金額の計算_収入金額合計;
                        発生場所.First.Add(linkitem);
                    }

                    // When both flags are set, the same linkitem variable, with new text, is also
                    // added to the second list, so the sheet appears under both B304 and B316.
                    if (縦長_取得費flag)
                    {
                        linkitem.name = 縦長_譲渡価額flag ? Resources.発生場所_付表3_譲渡所得金額の計算_3行用 : Resources.発生場所_付表3_譲渡所得金額の計算_2行用;
                        linkitem.additionalLinkText = $"{index + 1}枚目：" + Resources.発生場所_付表3_譲渡所得金額の計算_必要経費合計;
                        発生場所.Second.Add(linkitem);
                    }
                }
            }
            return new Pair<bool, bool>(縦長_譲渡価額flag, 縦長_取得費flag);
        }

        /// <summary>
        /// 第１表、譲渡内訳書２の譲渡所得金額の計算のチェック
        /// </summary>
        /// <param name="data"></param>
        private void Check譲渡所得の内訳書_譲渡所得金額の計算(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択)
        {
            // Keeps the revenue and expense results apart, since each feeds its own notice.
            var targetFlag1 = false;
            var targetFlag2 = false;

            // Both notices are removed when the statement is not selected.
            if (!帳票選択.譲渡所得の内訳書_土地_建物用)
            {
                Setお知らせメッセージ(false, お知らせメッセージID.B304, null);
                Setお知らせメッセージ(false, お知らせメッセージID.B316, null);
                return;
            }

            // Two location lists, one per notice, filled by the per-sheet helper.
            var place = new Pair<お知らせリンク, お知らせリンク>()
            {
                First = new お知らせリンク(),
                Second = new お知らせリンク()
            };
            for (int i = 0; i < 帳票選択.土地建物用作成枚数; ++i)
            {
                // Passes the selection with in, because the helper forwards it to
                // IsInput譲渡所得の内訳書4面6.
                var result = Check譲渡所得の内訳書_譲渡所得金額の計算_ForOneSet(data, in 帳票選択, i, place);
                targetFlag1 |= result.First;
                targetFlag2 |= result.Second;
            }

            // お知らせメッセージ一覧に追加
            this.Setお知らせメッセージ(targetFlag1, お知らせメッセージID.B304, place.First);
            this.Setお知らせメッセージ(targetFlag2, お知らせメッセージID.B316, place.Second);
        }

        /// <summary>
        /// 第１表、譲渡内訳書２の譲渡所得金額の計算重複のチェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool Check譲渡所得の内訳書_譲渡所得金額の計算_重複_ForOneSet(申告書B_V2_0 data, in 申告設定.帳票選択 帳票選択, int index, お知らせリンク 発生場所)
        {
            // Flags a sheet where both the page 3 calculation and page 4 section 6 hold input.
            var targetFlag = false;

            var page3 = data.TochiTate[index].TochiTatePage3;
            var page4 = data.TochiTate[index].TochiTatePage4;

            var isInput譲渡所得金額の計算 = false;
            // A segment counts as empty only when every listed field holds its default; article
            // slots [0] and [1] are read, so each segment needs at least two article entries.
            foreach (var segment in page3.譲渡所得金額の計算等)
            {
                if (segment.譲渡所得金額の計算_長期短期区分
                        == 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_長期短期区分.指定なし
                    && segment.譲渡所得金額の計算_所措法区分
                        == 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_所措法区分.所法
                    && segment.特例適用条文[0].条名 == null
                    && segment.特例適用条文[0].枝番号 == null
                    && segment.特例適用条文[1].条名 == null
                    && segment.特例適用条文[1].枝番号 == null
                    && segment.譲渡所得金額の計算_収入金額 == null
                    && segment.譲渡所得金額の計算_必要経費 == null
                    && string.IsNullOrEmpty(segment.譲渡所得金額の計算_必要経費_上段)
                    && segment.譲渡所得金額の計算_差引金額 == null
                    && segment.譲渡所得金額の計算_特別控除額 == null
                    && segment.譲渡所得金額の計算_譲渡所得金額 == null)
                {
                    // Fully empty segments are skipped and the scan moves to the next.
                    continue;
                }

                // The first segment with any input ends the scan.
                isInput譲渡所得金額の計算 = true;
                break;
            }

            // Uses the same page 4 emptiness test that decides whether the mismatch check runs.
            var isInput譲渡所得の内訳書4面6 = this.IsInput譲渡所得の内訳書4面6(data, 帳票選択, index);

            // Input in only one of the two places is accepted; both together raise A107.
            if (isInput譲渡所得金額の計算 && isInput譲渡所得の内訳書4面6)
            {
                targetFlag = true;
            }

            if (targetFlag)
            {
                // Flags the page 3 calculation and both page 4 calculation blocks.
                page3.譲渡所得金額の計算_Bizチェック = true;
                page4.譲渡所得金額の計算1_Bizチェック = true;
                page4.譲渡所得金額の計算2_Bizチェック = true;
                var linkitem = new お知らせリンク.LinkItem
                {
                    帳票 = BOOT_MODULE.譲渡所得の内訳書_土地_建物用,
                    index = index,
                    page = ERR_PAGE.付表3,
                    name = Resources.発生場所_付表3_譲渡所得金額の計算
                };
                linkitem.additionalLinkText = $"{index + 1}枚目" + "：" + Resources.発生場所_付表3_譲渡所得金額の計算;
                発生場所.Add(linkitem);

                // The linkitem variable is pointed at the 付表4 field and added again, giving two
                // locations per sheet.
                linkitem.page = ERR_PAGE.付表4;
                linkitem.name = Resources.発生場所_付表4_譲渡所得金額の計算;
                linkitem.additionalLinkText = $"{index + 1}枚目" + "：" + Resources.発生場所_付表4_譲渡所得金額の計算;
                発生場所.Add(linkitem);
            }
            return targetFlag;
        }

        /// <summary>
        /// 第１表、譲渡内訳書２の譲渡所得金額の計算重複のチェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private void Check譲渡所得の内訳書_譲渡所得金額の計算_重複(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択)
        {
            if (!帳票選択.譲渡所得の内訳書_土地_建物用)
            {
                Setお知らせメッセージ(false, お知らせメッセージID.A107, null);
                return;
            }

            var targetFlag = false;
            お知らせリンク place = new お知らせリンク();
            for (int i = 0; i < 帳票選択.土地建物用作成枚数; ++i)
            {
                targetFlag |= Check譲渡所得の内訳書_譲渡所得金額の計算_重複_ForOneSet(data, in 帳票選択, i, place);
            }
            Setお知らせメッセージ(targetFlag, お知らせメッセージID.A107, place);
        }

        /// <summary>
        /// Returns true when any listed field of page 4 section 6 differs from its default.
        /// </summary>
        private bool IsInput譲渡所得の内訳書4面6(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択, int indexOfTargetSet)
        {
            // When the land/building statement is not selected the answer is always false, so no
            // sheet is read.
            if (帳票選択.譲渡所得の内訳書_土地_建物用)
            {
                // Reads the sheet at the given index, so callers must keep the index below the
                // number of TochiTate elements.
                var page4 = data.TochiTate[indexOfTargetSet].TochiTatePage4;
                if (page4.譲渡所得金額の計算1長短期区分 == 申告書BTochiTatePage4譲渡所得金額の計算1長短期区分.指定なし
                    && page4.譲渡所得金額の計算1特例適用条文_所措法区分 == 申告書BTochiTatePage4譲渡所得金額の計算1特例適用条文_所措法区分.所法
                    && page4.譲渡所得金額の計算1特例適用条文_条名 == null
                    && page4.譲渡所得金額の計算1特例適用条文_枝番号1 == null
                    && page4.譲渡所得金額の計算1F収入金額 == null
                    && page4.譲渡所得金額の計算1G必要経費 == null
                    && page4.譲渡所得金額の計算1H譲渡所得金額 == null
                    && page4.譲渡所得金額の計算2長短期区分 == 申告書BTochiTatePage4譲渡所得金額の計算2長短期区分.指定なし
                    && page4.譲渡所得金額の計算2特例適用条文_条名 == null
                    && page4.譲渡所得金額の計算2特例適用条文_枝番号1 == null
                    && page4.譲渡所得金額の計算2J収入金額 == null
                    && page4.譲渡所得金額の計算2K必要経費 == null
                    && page4.譲渡所得金額の計算2L譲渡所得金額 == null)
                {
                    return false;
                }

                return true;
            }
            // Reached only without the land/building statement.
            return false;
        }

        /// <summary>
        /// 第１表、譲渡内訳書２の譲渡所得金額の計算区分選択のチェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool Check譲渡所得の内訳書_区分選択_ForOneSet(in 申告所BTochiTate data, お知らせリンク 発生場所, int index)
        {
            // Flags page 3 or page 4 calculations that hold amounts but have no long/short-term
            // category.
            var targetFlag = false;

            var page3 = data.TochiTatePage3;
            var page4 = data.TochiTatePage4;
            // The first segment with no category and a non-zero revenue, expense or special
            // deduction flags the sheet and stops the loop, so page 3 adds at most one link per
            // sheet.
            foreach (var segment in page3.譲渡所得金額の計算等)
            {
                if (segment.譲渡所得金額の計算_長期短期区分 == 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_長期短期区分.指定なし
                    && (segment.譲渡所得金額の計算_収入金額.AsAmount() != 0m
                    || segment.譲渡所得金額の計算_必要経費.AsAmount() != 0m
                    || segment.譲渡所得金額の計算_特別控除額.AsAmount() != 0m))
                {
                    targetFlag = true;
                    page3.譲渡所得金額の計算_区分_Bizチェック = true;
                    var linkitem = new お知らせリンク.LinkItem
                    {
                        帳票 = BOOT_MODULE.譲渡所得の内訳書_土地_建物用,
                        page = ERR_PAGE.付表3,
                        name = Resources.発生場所_付表3_4区分,
                        index = index
                    };
                    linkitem.additionalLinkText = $"{index + 1}枚目" + "：" + linkitem.name;
                    発生場所.Add(linkitem);
                    break;
                }
            }
            // Page 4 block 1 is checked on revenue and expense only, special deduction aside.
            if (page4.譲渡所得金額の計算1長短期区分 == 申告書BTochiTatePage4譲渡所得金額の計算1長短期区分.指定なし
                    && (page4.譲渡所得金額の計算1F収入金額.AsAmount() != 0m || page4.譲渡所得金額の計算1G必要経費.AsAmount() != 0m))
            {
                targetFlag = true;
                page4.譲渡所得金額の計算1_区分_Bizチェック = true;
                var linkitem = new お知らせリンク.LinkItem
                {
                    帳票 = BOOT_MODULE.譲渡所得の内訳書_土地_建物用,
                    page = ERR_PAGE.付表4,
                    index = index,
                    name = Resources.発生場所_付表4_6_1区分
                };
                linkitem.additionalLinkText = $"{index + 1}枚目" + "：" + linkitem.name;
                発生場所.Add(linkitem);
            }
            // Block 2 is checked independently, so one sheet can add up to three links.
            if (page4.譲渡所得金額の計算2長短期区分 == 申告書BTochiTatePage4譲渡所得金額の計算2長短期区分.指定なし
                    && (page4.譲渡所得金額の計算2J収入金額.AsAmount() != 0m || page4.譲渡所得金額の計算2K必要経費.AsAmount() != 0m))
            {
                targetFlag = true;
                page4.譲渡所得金額の計算2_区分_Bizチェック = true;
                var linkitem = new お知らせリンク.LinkItem
                {
                    帳票 = BOOT_MODULE.譲渡所得の内訳書_土地_建物用,
                    index = index,
                    page = ERR_PAGE.付表4,
                    name = Resources.発生場所_付表4_6_2区分
                };
                linkitem.additionalLinkText = $"{index + 1}枚目" + "：" + linkitem.name;
                発生場所.Add(linkitem);
            }
            // True when any of the three parts lacks its category.
            return targetFlag;
        }

        /// <summary>
        /// 第１表、譲渡内訳書２の譲渡所得金額の計算区分選択のチェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private void Check譲渡所得の内訳書_区分選択(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択)
        {
            // Collects category errors from every selected sheet into notice C508.
            bool targetFlag = false;
            お知らせリンク place = new お知らせリンク();

            // Runs only with the land/building statement and at least one of 第三表 or 第四表; otherwise
            // C508 is removed.
            if (帳票選択.譲渡所得の内訳書_土地_建物用)
            {
                if (帳票選択.第三表 || 帳票選択.第四表)
                {
                    for (var i = 0; i < 帳票選択.土地建物用作成枚数; ++i)
                    {
                        var tochiTate = data.TochiTate[i];
                        targetFlag |= Check譲渡所得の内訳書_区分選択_ForOneSet(in tochiTate, place, i);
                    }
                }
            }

            // Called even when nothing ran, so the notice is removed in that case.
            this.Setお知らせメッセージ(targetFlag, お知らせメッセージID.C508, place);

            // The entry stored just above has its 内容 passed through string.Format with the sheet
            // name as argument 0.
            if (targetFlag)
            {
                var name = 帳票選択.第三表 ? Resources.発生場所_第三表
                        : Resources.発生場所_第四表;
                // 第三表 wins when both sheets are selected; the 第四表 name is used only when 第三表 is
                // not selected.
                お知らせメッセージ一覧[お知らせメッセージID.C508]
                    .内容 = string.Format(お知らせメッセージ一覧[お知らせメッセージID.C508].内容, name);
            }
        }

        /// <summary>
        /// 第３表の特例適用条文の最大数超過でのチェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private void Check第三表_特例適用条文_件数超過_譲渡所得の内訳書内の条文数(in 申告書B_V2_0 data, int 土地建物用作成枚数, ref int num条文)
        {
            // Adds to the caller's counter through ref; the counts from every sheet pile up in one
            // total.
            for (var i = 0; i < 土地建物用作成枚数; ++i)
            {
                var tochiTate = data.TochiTate[i];
                foreach (var segment in tochiTate.TochiTatePage3.譲渡所得金額の計算等)
                {
                    // Page 3 articles count only in segments whose category is other than 所法, one
                    // per non-null article name.
                    if (segment.譲渡所得金額の計算_所措法区分 != 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_所措法区分.所法)
                    {
                        foreach (var tojou in segment.特例適用条文)
                        {
                            if (tojou.条名 != null)
                            {
                                ++num条文;
                            }
                        }
                    }
                }

                // Page 4 block 1 counts only when its category is other than 所法.
                var page4 = tochiTate.TochiTatePage4;
                if (page4.譲渡所得金額の計算1特例適用条文_所措法区分 != 申告書BTochiTatePage4譲渡所得金額の計算1特例適用条文_所措法区分.所法)
                {
                    if (page4.譲渡所得金額の計算1特例適用条文_条名 != null)
                    {
                        ++num条文;
                    }
                }
                // Block 2 counts whenever an article name is set, with no category test.
                if (page4.譲渡所得金額の計算2特例適用条文_条名 != null)
                {
                    ++num条文;
                }
            }
        }

        /// <summary>
        /// 第３表の特例適用条文の最大数超過でのチェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private void Check第三表_特例適用条文_件数超過(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択)
        {
            // Counts special-provision articles that would be carried to 第三表 and flags B306 when
            // there are too many.
            var targetFlag = false;

            // The counter starts at zero and is shared by the stock statement and every
            // land/building sheet.
            var num条文 = 0;
            // A stock-statement article counts only when its name is set and its branch converts
            // without error.
            if (帳票選択.株式等に係る譲渡所得等の金額の計算明細書)
            {
                var jotoPage1 = data.JotoPage1;
                // A null branch is turned into an empty string before conversion, so 枝番変換 never
                // receives null.
                string jouTopKana = jotoPage1.特例適用条文上段_枝番号 ?? String.Empty;
                string jouBottomKana = jotoPage1.特例適用条文下段_枝番号 ?? String.Empty;
                var edaTop = new 特例適用条文_第三表_Model.枝番変換(jouTopKana);
                var edaBottom = new 特例適用条文_第三表_Model.枝番変換(jouBottomKana);

                // Upper and lower article lines each add at most one.
                if (jotoPage1.特例適用条文上段_条文 != null && !edaTop.IsErr)
                {
                    ++num条文;
                }

                if (jotoPage1.特例適用条文下段_条文 != null && !edaBottom.IsErr)
                {
                    ++num条文;
                }
            }

            if (帳票選択.譲渡所得の内訳書_土地_建物用)
            {
                Check第三表_特例適用条文_件数超過_譲渡所得の内訳書内の条文数(in data, 帳票選択.土地建物用作成枚数, ref num条文);
            }

            // Flags at four or more; for example two stock articles plus one page 3 segment with
            // two article names gives four and raises B306.
            if (帳票選択.第三表 && 4 <= num条文)
            {
                targetFlag = true;
                data.Shinkoku3.特例適用条文_警告_Bizチェック = true;
            }

            // The single location always points at the 第三表 article field.
            var linkitem = new お知らせリンク.LinkItem
            {
                帳票 = BOOT_MODULE.申告書B,
                page = ERR_PAGE.付表3,
                name = Resources.発生場所_第三表_特例適用条文
            };
            var place = new お知らせリンク();
            place.Add(linkitem);

            Setお知らせメッセージ(targetFlag, お知らせメッセージID.B306, place);

            return;
        }

        /// <summary>
        /// 第３表の特例適用条文の入力不備でのチェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private void Check第三表_特例適用条文_入力不備_株式(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択)
        {
            // Flags a stock-statement article whose branch is given without an article, or an
            // article whose branch fails conversion.
            var targetFlag = false;

            if (帳票選択.株式等に係る譲渡所得等の金額の計算明細書)
            {
                var jotoPage1 = data.JotoPage1;

                // A branch entered with no article name is an input error on either line.
                if (jotoPage1.特例適用条文上段_条文 == null
                    && !string.IsNullOrEmpty(jotoPage1.特例適用条文上段_枝番号))
                {
                    targetFlag = true;
                }

                // The lower line is tested the same way as the upper line.
                if (jotoPage1.特例適用条文下段_条文 == null
                    && !string.IsNullOrEmpty(jotoPage1.特例適用条文下段_枝番号))
                {
                    targetFlag = true;
                }

                // Null branches become empty strings before conversion, so only input that fails
                // 枝番変換 sets IsErr.
                string jouTopKana = jotoPage1.特例適用条文上段_枝番号 ?? String.Empty;
                string jouBottomKana = jotoPage1.特例適用条文下段_枝番号 ?? String.Empty;

                var edaTop = new 特例適用条文_第三表_Model.枝番変換(jouTopKana);
                var edaBottom = new 特例適用条文_第三表_Model.枝番変換(jouBottomKana);

                //条文が入力されていて、かつ条文の番号が無効値となっている場合
                if (jotoPage1.特例適用条文上段_条文 != null && edaTop.IsErr)
                {
                    // Article set with an invalid branch.
                    targetFlag = true;
                }
                if (jotoPage1.特例適用条文下段_条文 != null && edaBottom.IsErr)
                {
                    targetFlag = true;
                }
            }

            // Without 第三表 nothing is reported, whatever was found above.
            if (!帳票選択.第三表)
            {
                // フラグはfalse状態のままで処理を終了する
                targetFlag = false;
            }

            // The flag can only be true with the stock statement selected, so the field exists
            // when it is raised.
            if (targetFlag)
            {
                if (帳票選択.株式等に係る譲渡所得等の金額の計算明細書)
                {
                    data.JotoPage1.特例適用条文_Bizチェック = true;
                }
            }

            // The location is added only for the stock statement; the place list is empty only
            // when the flag is already false.
            var linkitem = new お知らせリンク.LinkItem();
            var place = new お知らせリンク();
            if (帳票選択.株式等に係る譲渡所得等の金額の計算明細書)
            {
                linkitem.帳票 = BOOT_MODULE.株式等に係る譲渡所得等の金額の計算明細書;
                linkitem.page = ERR_PAGE.株式等1;
                linkitem.name = Resources.発生場所_付表_株式等1_特例適用条文;
                place.Add(linkitem);
            }

            // Removes B314 when nothing was found or 第三表 is not selected.
            Setお知らせメッセージ(targetFlag, お知らせメッセージID.B314, place);
        }

        /// <summary>
        /// 第３表の特例適用条文の入力不備でのチェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool Check第三表_特例適用条文_入力不備_譲渡_ForOneSet(申告所BTochiTate tochiTate, お知らせリンク 発生場所, int index)
        {
            // Flags wrong article input on one land/building sheet, on page 3 and on page 4.
            var targetFlag = false;

            var page3 = tochiTate.TochiTatePage3;
            var page4 = tochiTate.TochiTatePage4;

            // kakkoFlag marks a segment whose category is other than 所法 but whose article slots
            // are all empty.
            var kakkoFlag = false;
            foreach (var segment in page3.譲渡所得金額の計算等)
            {
                // Any category other than 所法 needs at least one article entry.
                if (segment.譲渡所得金額の計算_所措法区分 != 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_所措法区分.所法)
                {
                    // Assumed empty until a slot with a name or branch is found.
                    kakkoFlag = true;
                    foreach (var item in segment.特例適用条文)
                    {
                        if (item.条名 != null || item.枝番号 != null)
                        {
                            kakkoFlag = false;
                            break;
                        }
                    }
                    if (kakkoFlag)
                    {
                        targetFlag = true;
                        break;
                    }
                }

                // For 所法 segments any entered article is an error, and in any segment a branch
                // without a name is an error.
                foreach (var item in segment.特例適用条文)
                {
                    // Tested inside the loop, so the first slot with input already triggers it.
                    if (segment.譲渡所得金額の計算_所措法区分
                        == 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_所措法区分.所法)
                    {
                        if (item.条名 != null || item.枝番号 != null)
                        {
                            targetFlag = true;
                            break;
                        }
                    }

                    // A branch with no article name is wrong whatever the category.
                    if (item.条名 == null
                        && item.枝番号 != null)
                    {
                        targetFlag = true;
                        break;
                    }
                }
                // Stops at the first faulty segment, so page 3 adds at most one link.
                if (targetFlag)
                {
                    break;
                }
            }

            // The page 3 link is added only when a page 3 error was found; the page 4 checks below
            // run in either case.
            if (targetFlag)
            {
                targetFlag = true;
                page3.譲渡所得金額の計算等_特例適用条文_Bizチェック = true;
                var linkitem = new お知らせリンク.LinkItem
                {
                    帳票 = BOOT_MODULE.譲渡所得の内訳書_土地_建物用,
                    page = ERR_PAGE.付表3,
                    name = Resources.発生場所_付表_譲渡内訳3_特例適用条文,
                    index = index
                };
                linkitem.additionalLinkText = $"{index + 1}枚目" + "：" + linkitem.name;
                発生場所.Add(linkitem);
            }
            {
                // Page 4 block 1 has the same category rules: article input with 所法, or no article
                // name without 所法.
                bool flag = false;
                // Under 所法 either a name or a branch counts as input.
                if (page4.譲渡所得金額の計算1特例適用条文_所措法区分
                        == 申告書BTochiTatePage4譲渡所得金額の計算1特例適用条文_所措法区分.所法)
                {
                    if (page4.譲渡所得金額の計算1特例適用条文_条名 != null || page4.譲渡所得金額の計算1特例適用条文_枝番号1 != null)
                    {
                        flag = true;
                    }
                }
                else
                {
                    // Any category other than 所法 needs an article name, whatever the branch.
                    if (page4.譲渡所得金額の計算1特例適用条文_条名 == null)
                    {
                        flag = true;
                    }
                }
                if (flag)
                {
                    targetFlag = true;
                    page4.譲渡所得金額の計算1特例適用条文_Bizチェック = true;
                    var linkitem = new お知らせリンク.LinkItem
                    {
                        帳票 = BOOT_MODULE.譲渡所得の内訳書_土地_建物用,
                        page = ERR_PAGE.付表4,
                        index = index,
                        name = Resources.発生場所_付表_譲渡内訳4_1_特例適用条文
                    };
                    linkitem.additionalLinkText = $"{index + 1}枚目" + "：" + linkitem.name;
                    発生場所.Add(linkitem);
                }

                // Block 2 is checked only for a branch without a name.
                if (page4.譲渡所得金額の計算2特例適用条文_条名 == null && page4.譲渡所得金額の計算2特例適用条文_枝番号1 != null)
                {
                    targetFlag = true;
                    page4.譲渡所得金額の計算2特例適用条文_Bizチェック = true;
                    var linkitem = new お知らせリンク.LinkItem
                    {
                        帳票 = BOOT_MODULE.譲渡所得の内訳書_土地_建物用,
                        page = ERR_PAGE.付表4,
                        index = index,
                        name = Resources.発生場所_付表_譲渡内訳4_2_特例適用条文
                    };
                    linkitem.additionalLinkText = $"{index + 1}枚目" + "：" + linkitem.name;
                    発生場所.Add(linkitem);
                }
                // Returns true when page 3 or either page 4 block was flagged.
                return targetFlag;
            }
        }

        /// <summary>
        /// 第３表の特例適用条文の入力不備でのチェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private void Check第三表_特例適用条文_入力不備_譲渡(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択)
        {
            // Posts C503 for article input errors across all selected land/building sheets.
            var targetFlag = false;
            // Both the statement and 第三表 must be selected; otherwise C503 is removed.
            if (!帳票選択.譲渡所得の内訳書_土地_建物用 || !帳票選択.第三表)
            {
                Setお知らせメッセージ(false, お知らせメッセージID.C503, null);
                return;
            }

            お知らせリンク place = new お知らせリンク();
            for (int i = 0; i < 帳票選択.土地建物用作成枚数; ++i)
            {
                // Each sheet is passed on its own; the index is used for the link text.
                targetFlag |= Check第三表_特例適用条文_入力不備_譲渡_ForOneSet(data.TochiTate[i], place, i);
            }
            Setお知らせメッセージ(targetFlag, お知らせメッセージID.C503, place);
        }

        /// <summary>
        /// 第４表の特例適用条文の転記制限のチェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private void Check第四表_特例適用条文_転記制限_ForOneSet(申告所BTochiTate data, ref int numInput)
        {
            // Counts articles on one sheet with the same rules as the 第三表 count helper, adding to
            // the caller's total through ref.
            var page3 = data.TochiTatePage3;
            var page4 = data.TochiTatePage4;

            foreach (var segment in page3.譲渡所得金額の計算等)
            {
                if (segment.譲渡所得金額の計算_所措法区分 != 申告書BTochiTatePage3譲渡所得金額の計算等譲渡所得金額の計算_所措法区分.所法)
                {
                    foreach (var tojou in segment.特例適用条文)
                    {
                        if (tojou.条名 != null)
                        {
                            ++numInput;
                        }
                    }
                }
            }

            // Page 4 block 1 counts only when its category is other than 所法.
            if (page4.譲渡所得金額の計算1特例適用条文_所措法区分 != 申告書BTochiTatePage4譲渡所得金額の計算1特例適用条文_所措法区分.所法)
            {
                if (page4.譲渡所得金額の計算1特例適用条文_条名 != null)
                {
                    ++numInput;
                }
            }
            // Block 2 counts whenever its article name is set.
            if (page4.譲渡所得金額の計算2特例適用条文_条名 != null)
            {
                ++numInput;
            }
        }

        /// <summary>
        /// 第４表の特例適用条文の転記制限のチェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private void Check第四表_特例適用条文_転記制限(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択)
        {
            // Flags B318 when any special-provision article would have to be carried to 第四表.
            var targetFlag = false;

            var numInput = 0;

            // Stock-statement articles count only when the article is set and its branch converts
            // without error.
            if (帳票選択.株式等に係る譲渡所得等の金額の計算明細書)
            {
                var jotoPage1 = data.JotoPage1;
                // The branch is converted only for a line that has an article, and a null branch
                // becomes an empty string first.
                if (jotoPage1.特例適用条文上段_条文 != null)
                {
                    string kanaUpper = jotoPage1.特例適用条文上段_枝番号 ?? String.Empty;
                    特例適用条文_第三表_Model.枝番変換 edaUpper = new 特例適用条文_第三表_Model.枝番変換(kanaUpper);
                    if (!edaUpper.IsErr)
                    {
                        ++numInput;
                    }
                }

                if (jotoPage1.特例適用条文下段_条文 != null)
                {
                    string kanaLower = jotoPage1.特例適用条文下段_枝番号 ?? String.Empty;
                    特例適用条文_第三表_Model.枝番変換 edaLower = new 特例適用条文_第三表_Model.枝番変換(kanaLower);
                    if (!edaLower.IsErr)
                    {
                        ++numInput;
                    }
                }
            }
            // Land/building sheets add their articles to the same counter.
            if (帳票選択.譲渡所得の内訳書_土地_建物用)
            {
                for (var i = 0; i < 帳票選択.土地建物用作成枚数; ++i)
                {
                    Check第四表_特例適用条文_転記制限_ForOneSet(data.TochiTate[i], ref numInput);
                }
            }

            // A single article is enough with 第四表 selected, unlike the four-or-more rule for 第三表.
            if (帳票選択.第四表 && 1 <= numInput)
            {
                targetFlag = true;
                data.Shinkoku4Page1.申告書BShinkoku4Page1特例適用条文_Bizチェック = true;
            }

            var place = new お知らせリンク();
            var linkitem = new お知らせリンク.LinkItem();
            // The location is added only with 第四表, which is also the only case where the flag can
            // be true.
            if (帳票選択.第四表)
            {
                linkitem.帳票 = BOOT_MODULE.申告書B;
                linkitem.page = ERR_PAGE.第四表;
                linkitem.name = Resources.発生場所_第四表_特例適用条文;
                place.Add(linkitem);
            }

            Setお知らせメッセージ(targetFlag, お知らせメッセージID.B318, place);
        }

        /// <summary>
        /// 第３表の山林所得の金額の計算1のチェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private void Check第三表_山林所得の所得金額(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択)
        {
            // Covers one direction of the forestry pair; Check第三表_山林所得の税額 covers the reverse, each
            // with its own notice.
            var targetFlag = false;
            if (帳票選択.第三表)
            {
                var page3 = data.Shinkoku3;
                if (page3.税金の計算_税額_対応分_79.HasValue) // ７．税金の計算の76欄（差額計算用）に記載がある場合
                {
                    if (!page3.所得金額_山林.HasValue)        // かつ4.山林所得の金額の計算1の＜必須＞7欄（所得金額）に記載がない場合
                    {
                        targetFlag = true;
                        page3.所得金額_山林_Bizチェック = true;
                    }
                }
            }

            // The link is built on every call but is kept only when B320 is posted.
            var place = new お知らせリンク();
            var linkitem = new お知らせリンク.LinkItem();
            linkitem.帳票 = BOOT_MODULE.申告書B;
            linkitem.page = ERR_PAGE.第三表;
            linkitem.name = Resources.発生場所_第三表_所得金額_山林;
            place.Add(linkitem);

            Setお知らせメッセージ(targetFlag, お知らせメッセージID.B320, place);

        }

        /// <summary>
        /// 第３表の山林所得の金額の計算1のチェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private void Check第三表_山林所得の税額(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択)
        {
            var targetFlag = false;
            if (帳票選択.第三表)
            {
                var page3 = data.Shinkoku3;
                if (page3.所得金額_山林.HasValue) // 4.山林所得の金額の計算1の＜必須＞7欄（所得金額）に記載がある場合
                {
                    if (!page3.税金の計算_税額_対応分_79.HasValue) // 7．税金の計算の76欄（差額計算用）に記載がない場合
                    {
                        targetFlag = true;
                        page3.税金の計算_税額_対応分_79_Bizチェック = true;
                    }
                }
            }

            var place = new お知らせリンク();
            var linkitem = new お知らせリンク.LinkItem();
            linkitem.帳票 = BOOT_MODULE.申告書B;
            linkitem.page = ERR_PAGE.第三表;
            linkitem.name = Resources.発生場所_第三表_税金の計算_76;
            place.Add(linkitem);

            Setお知らせメッセージ(targetFlag, お知らせメッセージID.B321, place);
        }

        /// <summary>
        /// 第３表の退職所得の金額の計算4のチェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private void Check第三表_退職所得の所得金額(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択)
        {
            var targetFlag = false;
            if (帳票選択.第三表)
            {
                var page3 = data.Shinkoku3;
                if (page3.税金の計算_税額_対応分_80.HasValue) // ７．税金の計算の77欄（差額計算用）に記載がある場合
                {
                    if (!page3.所得金額_退職.HasValue) // かつ4.退職所得の金額の計算4の＜必須＞15欄（差引所得金額）に記載がない場合
                    {
                        targetFlag = true;
                        page3.所得金額_退職_Bizチェック = true;
                    }
                }
            }

            var place = new お知らせリンク();
            var linkitem = new お知らせリンク.LinkItem();
            linkitem.帳票 = BOOT_MODULE.申告書B;
            linkitem.page = ERR_PAGE.第三表;
            linkitem.name = Resources.発生場所_第三表_所得金額_退職;
            place.Add(linkitem);

            Setお知らせメッセージ(targetFlag, お知らせメッセージID.B322, place);
        }

        /// <summary>
        /// 第３表の退職所得の金額の計算4のチェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private void Check第三表_退職所得の税額(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択)
        {
            var targetFlag = false;
            if (帳票選択.第三表)
            {
                var page3 = data.Shinkoku3;
                if (page3.所得金額_退職.HasValue) // かつ4.退職所得の金額の計算4の＜必須＞15欄（差引所得金額）に記載がある場合
                {
                    if (!page3.税金の計算_税額_対応分_80.HasValue) // ７．税金の計算の77欄（差額計算用）に記載がない場合
                    {
                        targetFlag = true;
                        page3.税金の計算_税額_対応分_80_Bizチェック = true;
                    }
                }
            }

            var place = new お知らせリンク();
            var linkitem = new お知らせリンク.LinkItem();
            linkitem.帳票 = BOOT_MODULE.申告書B;
            linkitem.page = ERR_PAGE.第三表;
            linkitem.name = Resources.発生場所_第三表_税金の計算_77;
            place.Add(linkitem);

            Setお知らせメッセージ(targetFlag, お知らせメッセージID.B323, place);
        }

        /// <summary>
        /// 第四表の使用の妥当性のチェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private void Check第四表_使用の妥当性(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択)
        {
            // Posts B324 when 第四表 is selected but none of its three loss indicators is in use.
            var targetFlag = false;

            // Without 第四表 the flag stays false and B324 is removed.
            if (帳票選択.第四表)
            {
                var page4P1 = data.Shinkoku4Page1;
                var page4P2 = data.Shinkoku4Page2;

                // The first indicator is a negative total of losses or income on sheet 1.
                var result35 = false;
                if (page4P1.損失額又は所得金額の合計額.AsAmount() < 0)
                {
                    result35 = true;
                }

                bool result37 = false;

                // The second indicator scans fourteen carry-forward amounts, blue and white net
                // losses and miscellaneous losses for two years, and stops at the first positive
                // one.
                foreach (var inputData in new decimal?[]
                {
                    page4P2.B_純損失_青色_山林以外_C翌年分以降,
                    page4P2.B_純損失_青色_山林_C翌年分以降,
                    page4P2.B_純損失_白色_変動所得の損失_C翌年分以降,
                    page4P2.B_純損失_白色_被災事業用資産の損失_山林以外_C翌年分以降,
                    page4P2.B_純損失_白色_被災事業用資産の損失_山林_C翌年分以降,
                    page4P2.B_純損失_居住用財産に係る通算後譲渡損失の金額_C翌年分以降,
                    page4P2.B_雑損失_C翌年分以降,
                    page4P2.C_純損失_青色_山林以外_C翌年分以降,
                    page4P2.C_純損失_青色_山林_C翌年分以降,
                    page4P2.C_純損失_白色_変動所得の損失_C翌年分以降,
                    page4P2.C_純損失_白色_被災事業用資産の損失_山林以外_C翌年分以降,
                    page4P2.C_純損失_白色_被災事業用資産の損失_山林_C翌年分以降,
                    page4P2.C_純損失_居住用財産に係る通算後譲渡損失の金額_C翌年分以降,
                    page4P2.C_雑損失_C翌年分以降,
                })
                {
                    // Only strictly positive amounts count as in use.
                    if (inputData.AsAmount() > 0)
                    {
                        result37 = true;
                        break;
                    }
                }

                bool result38 = false;

                // The third indicator is a positive miscellaneous loss carried into later years.
                if (page4P2.翌年以降に繰り越される本年分の雑損失の金額.AsAmount() > 0)
                {
                    result38 = true;
                }

                // For example a 第四表 with a total of zero and every carry-forward at zero raises
                // B324.
                if (!result35 && !result37 && !result38)
                {
                    targetFlag = true;
                }
            }

            //第四表
            Setお知らせメッセージ(targetFlag, お知らせメッセージID.B324, new お知らせリンク());
        }

        /// <summary>
        /// 第１表の公的年金等入力時の生年月日未入力のチェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private void Check第一表_公的年金等入力時の生年月日未入力(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択)
        {
            // Checks that a birth date is entered whenever public pension income is.
            var targetFlag = false;

            // Any non-null pension amount, zero included, needs a birth date.
            if (data.Page1.収入金額等.雑_公的年金等_キ != null)
            {
                if (data.Page1.生年月日 == null)
                {
                    targetFlag = true;
                    data.Page1.収入金額等.AsV30().雑_公的年金等_キ_Bizチェック = true;
                }
            }

            var place = new お知らせリンク();
            var linkitem = new お知らせリンク.LinkItem();
            linkitem.帳票 = BOOT_MODULE.申告書B;
            linkitem.page = ERR_PAGE.第一表;
            linkitem.name = Resources.発生場所_第一表_公的年金等;
            place.Add(linkitem);

            Setお知らせメッセージ(targetFlag, お知らせメッセージID.B325, place);
        }

        /// <summary>
        /// 第１表の個人番号のチェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private void Check個人番号(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択)
        {
            // Runs five personal-number sub-checks; each one raises its own field flags and adds
            // one location here when it fails.
            bool target = false;
            var placeAll = new お知らせリンク();

            // The separate if statements make sure every sub-check runs, so all missing numbers
            // are flagged in one pass.
            if (!Check第一表_申告者本人の個人番号(data, 帳票選択))
            {
                target = true;
                var linkitem = new お知らせリンク.LinkItem();
                linkitem.帳票 = BOOT_MODULE.申告書B;
                linkitem.page = ERR_PAGE.第一表;
                linkitem.name = Resources.発生場所_第一表_個人番号;
                placeAll.Add(linkitem);
            }

            if (!Check第二表_配偶者の個人番号(data, 帳票選択))
            {
                target = true;
                var linkitem = new お知らせリンク.LinkItem();
                linkitem.帳票 = BOOT_MODULE.申告書B;
                linkitem.page = ERR_PAGE.第二表;
                linkitem.name = Resources.発生場所_第二表_配偶者;
                placeAll.Add(linkitem);
            }

            if (!Check第二表_扶養親族の個人番号(data, 帳票選択))
            {
                target = true;
                var linkitem = new お知らせリンク.LinkItem();
                linkitem.帳票 = BOOT_MODULE.申告書B;
                linkitem.page = ERR_PAGE.第二表;
                linkitem.name = Resources.発生場所_第二表_扶養親族;
                placeAll.Add(linkitem);
            }

            if (!Check第二表_事業専従者の個人番号(data, 帳票選択))
            {
                target = true;
                var linkitem = new お知らせリンク.LinkItem();
                linkitem.帳票 = BOOT_MODULE.申告書B;
                linkitem.page = ERR_PAGE.第二表;
                linkitem.name = Resources.発生場所_第二表_専従者控除額;
                placeAll.Add(linkitem);
            }

            // This sub-check takes the V110 view of page 2 instead of the whole return.
            if (!Check第二表_退職所得のある配偶者親族の個人番号(data.Page2Main.AsV110()))
            {
                target = true;
                var linkitem = new お知らせリンク.LinkItem();
                linkitem.帳票 = BOOT_MODULE.申告書B;
                linkitem.page = ERR_PAGE.第二表;
                linkitem.name = Resources.発生場所_第二表_退職所得のある配偶者親族;
                placeAll.Add(linkitem);
            }

            // B327 is posted once with every failing area, or removed when all pass.
            Setお知らせメッセージ(target, お知らせメッセージID.B327, placeAll);
        }

        /// <summary>
        /// 個人番号にデータがないか
        /// </summary>
        /// <param name="mynumber"></param>
        /// <returns></returns>
        private bool 個人番号が未入力か(個人番号Type mynumber)
        {
            // A null number object is not counted as missing; only a present object with an empty
            // value is.
            return mynumber != null ? string.IsNullOrEmpty(mynumber.Value) : false;
        }

        /// <summary>
        /// 第一表側の項目チェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool Check第一表_申告者本人の個人番号(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択)
        {
            // とりあえずチェックは 氏名（データベースにあるかどうか　なければそもそも名前が空でチェックがかからない）

            if (data.Page1.氏名 != null && 0 < data.Page1.氏名.Value.Length)
            {
                // The check applies only when a name is entered, and then flags the taxpayer's
                // number field.
                var data2 = data.Page1.AsV60();
                if (個人番号が未入力か(data2.個人番号))
                {
                    data2.個人番号_Bizチェック = true;
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 第２表側の配偶者項目チェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool Check第二表_配偶者の個人番号(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択)
        {
            // 配偶者氏名があり、住宅特個が要でなく調整ありの場合は対象外
            var page2 = data.Page2Main.AsV130();
            // With no spouse name there is nothing to check.
            if (page2.配偶者控除_氏名 == null || string.IsNullOrEmpty(page2.配偶者控除_氏名.Value))
            {
                return true;
            }

            // The != true test covers both null and false, so a spouse without the housing mark
            // but with adjustment is skipped.
            if (page2.配偶者_住宅特個 != true && page2.配偶者_その他_調整 == true)
            {
                return true;
            }

            // Otherwise a missing number flags the spouse field and fails the sub-check.
            if (個人番号が未入力か(page2.配偶者控除_個人番号))
            {
                page2.個人番号_配偶者_Bizチェック = true;
                return false;
            }
            return true;
        }

        /// <summary>
        /// 第２表側の扶養親族位項目チェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool Check第二表_扶養親族の個人番号(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択)
        {
            // Flags missing personal numbers for dependants copied to 第二表.
            var page2 = data.Page2Main.AsV90();
            // The relatives list is taken once and materialised, so IndexOf below refers to the
            // same positions.
            var 転記対象親族 = 第二表_項目複写Model.Get転記対象親族(data).ToList();

            // With no relatives to copy, the sub-check passes.
            if (転記対象親族.Count == 0)
            {
                return true;
            }

            // 住宅特個が要でなく調整ありの親族は対象外
            // それ以外で個人番号が未入力の親族が判定対象
            var 明細で判定対象 = 転記対象親族.
                Where(x => (
                申告書B_扶養_Model.Get住宅特個(x) == 住宅特個区分.該当 ||
                x.調整 != 配偶者扶養親族調整区分.調整あり
                ) && 個人番号が未入力か(x.個人番号)
                ).ToList();

            // Passes when every relative in scope has a number.
            if (明細で判定対象.Count == 0)
            {
                return true;
            }

            // 転記対象親族が4人を超える場合は先頭の欄にのみフラグを立てる
            if (4 < 転記対象親族.Count)
            {
                // With more than four relatives only the first row is flagged, since the sheet
                // holds four rows.
                page2.扶養控除_V2[0].個人番号_控除対象扶養親族_Bizチェック = true;
                return false;
            }

            foreach (var 対象 in 明細で判定対象)
            {
                // The position in the copied list is the row number; for example three relatives
                // with the second missing a number flag row 1.
                var index = 転記対象親族.IndexOf(対象);
                page2.扶養控除_V2[index].個人番号_控除対象扶養親族_Bizチェック = true;
            }

            return false;
        }

        /// <summary>
        /// // 第二表側の事業専従者チェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool Check第二表_事業専従者の個人番号(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択)
        {
            // Stays true unless some employee in scope has no number.
            var result = true;
            // Employee details are taken from the dialog data, not from the sheet rows.
            var 転記対象専従者明細 = 第二表_項目複写Model.Get事業専従者明細(data.申告書B_ダイアログ.事業専従者);
            var page2 = data.Page2Main.AsV60();

            // When there are more employees than sheet rows, any missing number flags only row 0.
            if (page2.事業専従者_V2_totalDigits < 転記対象専従者明細.Count)
            {
                // The loop does not break, but every hit sets the same row 0 flag.
                foreach (var meisai in 転記対象専従者明細)
                {
                    申告書B_ダイアログ事業専従者専従者給与内訳_V4_0 kaiji = meisai.AsV40();
                    if (個人番号が未入力か(kaiji.個人番号))
                    {
                        page2.事業専従者_V2[0].個人番号_事業専従者_Bizチェック = true;
                        result = false;
                    }
                }
            }
            else
            {
                // Otherwise each employee maps to the row with the same index.
                var span = 転記対象専従者明細.Count;
                if (0 < span)
                {
                    for (var i = 0; i < span; i++)
                    {
                        申告書B_ダイアログ事業専従者専従者給与内訳_V4_0 kaiji = 転記対象専従者明細[i].AsV40();
                        if (個人番号が未入力か(kaiji.個人番号))
                        {
                            page2.事業専従者_V2[i].個人番号_事業専従者_Bizチェック = true;
                            result = false;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        ///  第二表側の退職所得のある配偶者親族チェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private bool Check第二表_退職所得のある配偶者親族の個人番号(申告書BPage2_V11 data)
        {

            // The first listed person that needs a number and lacks one flags the field and ends
            // the check.
            foreach (var 退職所得の配偶者 in data.退職所得のある配偶者親族)
            {
                if (!string.IsNullOrEmpty(退職所得の配偶者.氏名))
                {
                    // Only a person with a name and a birth date who is not marked for adjustment
                    // is required to have a number.
                    if (退職所得の配偶者.生年月日.HasValue && !退職所得の配偶者.調整 && string.IsNullOrEmpty(退職所得の配偶者.個人番号))
                    {
                        data.個人番号_退職所得配偶者_Bizチェック = true;
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 第１表、譲渡内訳書５の５面のチェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private void Check譲渡所得の内訳書_5面(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択)
        {
            // Flags 5面 pages that hold input while the 5面 option on the first sheet is off.
            var targetFlag = false;

            if (帳票選択.譲渡所得の内訳書_土地_建物用)
            {
                // Only the first land/building sheet carries 5面, so the check reads index 0.
                var page2 = data.TochiTate[0].AsV20();
                var p1 = page2.TochiTatePage1.AsV20();
                var page51 = page2.TochiTatePage5_1;
                var page52 = page2.TochiTatePage5_2;

                // With the option on, input on the 5面 pages is expected and nothing is flagged.
                if (!p1.区分5面)
                {
                    if (!page51.IsEmpty || !page52.IsEmpty)
                    {
                        targetFlag = true;
                        page51.譲渡所得の内訳書の5面_Bizチェック = true;
                    }
                }
            }

            var place = new お知らせリンク();
            var linkitem = new お知らせリンク.LinkItem();
            linkitem.帳票 = BOOT_MODULE.譲渡所得の内訳書_土地_建物用;
            linkitem.page = ERR_PAGE.付表1;
            linkitem.index = 0;
            linkitem.name = Resources.発生場所_付表3_5面;
            linkitem.additionalLinkText = "1枚目：" + Resources.発生場所_付表3_5面;
            place.Add(linkitem);

            Setお知らせメッセージ(targetFlag, お知らせメッセージID.B328, place);
        }

        /// <summary>
        /// 第１表、譲渡内訳書５の被相続人居住用家屋の敷地等に該当する部分のチェック
        /// </summary>
        /// <param name="data"></param>
        private void Check譲渡所得の内訳書_被相続人居住用家屋の敷地等に該当する部分(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択)
        {
            // Checks that the area fields of the inherited-house section are either all empty or
            // all filled.
            var targetFlag = false;

            if (帳票選択.譲渡所得の内訳書_土地_建物用)
            {
                // Only the first sheet's 5面 page 1 is read.
                var page5 = data.TochiTate[0].AsV20().TochiTatePage5_1;

                // Starts flagged and clears below only in the two accepted cases.
                targetFlag = true;
                page5.被相続人居住用家屋の敷地等に該当する部分_Bizチェック = true;

                // Accepted cases are all three area fields empty, or those three plus the house
                // floor area filled; for example a land area with the other fields empty stays
                // flagged.
                if ((page5.一団の土地の面積 == null && page5.被相続人から相続又は遺贈により取得譲渡した部分の面積 == null && page5.被相続人居住用家屋以外の建築物_床面積_床面積_床面積の合計 == null)
                    || (page5.一団の土地の面積.HasValue && page5.被相続人から相続又は遺贈により取得譲渡した部分の面積.HasValue && page5.被相続人居住用家屋以外の建築物_床面積_床面積_床面積の合計.HasValue && page5.被相続人居住用家屋A_床面積.HasValue)
                    )
                {
                    targetFlag = false;
                    page5.被相続人居住用家屋の敷地等に該当する部分_Bizチェック = false;
                }
            }

            var place = new お知らせリンク();
            var linkitem = new お知らせリンク.LinkItem();
            linkitem.帳票 = BOOT_MODULE.譲渡所得の内訳書_土地_建物用;
            linkitem.page = ERR_PAGE.付表5;
            linkitem.index = 0;
            linkitem.name = Resources.発生場所_付表3_被相続人居住用家屋の敷地等に該当する部分;
            linkitem.additionalLinkText = "1枚目：" + Resources.発生場所_付表3_被相続人居住用家屋の敷地等に該当する部分;
            place.Add(linkitem);

            Setお知らせメッセージ(targetFlag, お知らせメッセージID.B329, place);
        }

        /// <summary>
        /// 第１表所得から差し引かれる金額表示のチェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private void Check第一表_所得から差し引かれる金額表示(申告書B_V2_0 data)
        {
            bool targetFlag = false;

            // C506 is posted whenever the display setting is off; no field flag is raised.
            targetFlag = !data.Page1.AsV20().所得から差し引かれる金額_表示;

            var place = new お知らせリンク();
            var linkitem = new お知らせリンク.LinkItem();
            linkitem.帳票 = BOOT_MODULE.申告書B;
            linkitem.page = ERR_PAGE.第一表;
            linkitem.name = Resources.発生場所_第一表_所得から差し引かれる金額;
            place.Add(linkitem);

            Setお知らせメッセージ(targetFlag, お知らせメッセージID.C506, place);
        }

        /// <summary>
        /// 第四表の被災事業用資産の損失額の差額のチェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private void Check第四表_被災事業用資産の損失額の差額(申告書B_V2_0 data, 申告設定.帳票選択 帳票選択)
        {
            var targetFlag = false;
            if (帳票選択.第四表)
            {
                var page4p2 = data.Shinkoku4Page2;

                // Any of the three damaged-asset differences below zero flags the 第四表 sheet 2
                // difference.
                if (page4p2.被災事業用資産の損失額_山林以外_営業等_C差引損失額.AsAmount() < 0
                    || page4p2.被災事業用資産の損失額_山林以外_不動産_C差引損失額.AsAmount() < 0
                    || page4p2.被災事業用資産の損失額_山林_C差引損失額.AsAmount() < 0
                    )
                {
                    targetFlag = true;
                    page4p2.被災事業用資産の損失額の差額_Bizチェック = true;
                }
            }

            var place = new お知らせリンク();
            var linkitem = new お知らせリンク.LinkItem();
            linkitem.帳票 = BOOT_MODULE.申告書B;
            linkitem.page = ERR_PAGE.第四表_2_3枚目;
            linkitem.name = Resources.発生場所_第四表_2_3翌年以後繰越損失;
            place.Add(linkitem);


            Setお知らせメッセージ(targetFlag, お知らせメッセージID.A108, place);
        }

        /// <summary>
        /// 編集チェックボックスONのチェック
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        private void Check編集チェックボックスON(申告書B_V2_0 data, 外部データ_Model_Base otherData)
        {
            var targetFlag = false;

            // Filled by IsCheckON with detail text per page where editing is on.
            var 帳票ごと内容詳細 = new Dictionary<申告書B_編集チェックONチェック.ページ名, string>();

            // The flag comes straight from IsCheckON; the dictionary supplies the per-page text.
            targetFlag = 申告書B_編集チェックONチェック.IsCheckON(data, otherData, 帳票ごと内容詳細);

            var 発生場所 = new お知らせリンク();

            if (targetFlag)
            {
                var item = new お知らせリンク.LinkItem();
                // This fixed list sets the order of the locations in C504; only pages with an
                // entry in the dictionary are added.
                var targetPage = new List<申告書B_編集チェックONチェック.ページ名>
                {
                    申告書B_編集チェックONチェック.ページ名.第一表,
                    申告書B_編集チェックONチェック.ページ名.第二表,
                    申告書B_編集チェックONチェック.ページ名.第三表,
                    申告書B_編集チェックONチェック.ページ名.第四表_1,
                    申告書B_編集チェックONチェック.ページ名.第四表_2,
                    申告書B_編集チェックONチェック.ページ名.株式等に係る譲渡所得等の金額の計算明細書_1,
                    申告書B_編集チェックONチェック.ページ名.株式等に係る譲渡所得等の金額の計算明細書_2,
                    申告書B_編集チェックONチェック.ページ名.申告書付表_1,
                    申告書B_編集チェックONチェック.ページ名.申告書付表_2,
                    申告書B_編集チェックONチェック.ページ名.譲渡所得の内訳書_1,
                    申告書B_編集チェックONチェック.ページ名.譲渡所得の内訳書_2,
                    申告書B_編集チェックONチェック.ページ名.譲渡所得の内訳書_3面_1枚目,
                    申告書B_編集チェックONチェック.ページ名.譲渡所得の内訳書_3面_2枚目,
                    申告書B_編集チェックONチェック.ページ名.譲渡所得の内訳書_3面_3枚目,
                    申告書B_編集チェックONチェック.ページ名.譲渡所得の内訳書_4,
                    申告書B_編集チェックONチェック.ページ名.譲渡所得の内訳書_5_1,
                    申告書B_編集チェックONチェック.ページ名.譲渡所得の内訳書_5_2,
                    申告書B_編集チェックONチェック.ページ名.申告書付表先物取引,
                };

                foreach (var page in targetPage)
                {
                    if (帳票ごと内容詳細.ContainsKey(page))
                    {
                        // GetLinkItemInfo fills the shared item by ref for the given page before
                        // its detail text is set and it is added.
                        申告書B_編集チェックONチェック.GetLinkItemInfo(page, ref item);
                        item.checkInfo = 帳票ごと内容詳細[page];
                        発生場所.Add(item);
                    }
                }
            }
            Setお知らせメッセージ(targetFlag, お知らせメッセージID.C504, 発生場所);
        }

        /// <summary>
        /// 寡婦（一人親）における設定エラーのチェック
        /// </summary>
        /// <param name="data"></param>
        private void CheckDialog寡婦ひとり親控除(申告書B_V2_0 data)
        {
            // Sets the reason-missing error on the dialog data; no notice is posted.
            var honninDialog = data.申告書B_スライディングボード.本人該当事項等_V2_0.本人該当事項.AsV90();

            // 寡婦控除欄がチェック済みの場合は必ず要因の入力が必要であり、
            // 寡婦（一人親）控除欄で寡婦がチェックされている、かつ要因が未入力の場合はNG
            // ひとり親がチェックされている、かつひとり親控除要因が未入力の場合もNG
            if (honninDialog.寡婦控除_制御
                && ((honninDialog.寡婦ひとり親控除 == 寡婦ひとり親控除区分.寡婦 && honninDialog.要因 == 申告書B_ダイアログ本人該当事項等本人該当事項要因.指定なし)
                    || (honninDialog.寡婦ひとり親控除 == 寡婦ひとり親控除区分.ひとり親
                        && honninDialog.ひとり親控除要因 == ひとり親控除要因区分.未設定)))
            {
                // Set only when the control is on and the chosen widow or single-parent option has
                // no reason selected.
                honninDialog.要因未選択エラー = true;
            }
            else
            {
                // Reset on every run, so the error clears as soon as the input is complete.
                honninDialog.要因未選択エラー = false;
            }
        }

        /// <summary>
        /// 氏名生年月日のチェック
        /// </summary>
        /// <param name="data"></param>
        private void CheckDialog氏名生年月日(申告書B_V2_0 data)
        {
            // Marks spouse and dependant entries where exactly one of name and birth date is
            // entered.
            var honninDialog = data.申告書B_スライディングボード;

            var haigushaDialog = honninDialog.本人該当事項等_V2_0.配偶者.AsV20();
            // The spouse is checked only when marked as eligible; otherwise its error is reset.
            if (haigushaDialog.控除対象)
            {
                // Comparing the two booleans with != is true only when exactly one is missing.
                if ((string.IsNullOrEmpty(haigushaDialog.氏名.Value))
                    != (haigushaDialog.生年月日 == null))
                {
                    // An empty name here means only the birth date was entered.
                    if (string.IsNullOrEmpty(haigushaDialog.氏名.Value))
                    {
                        haigushaDialog.氏名生年月日設定エラー = 氏名生年月日設定エラー.生年月日にのみ入力あり;
                    }
                    else
                    {
                        haigushaDialog.氏名生年月日設定エラー = 氏名生年月日設定エラー.氏名にのみ入力あり;
                    }
                }
                else
                {
                    haigushaDialog.氏名生年月日設定エラー = 氏名生年月日設定エラー.エラーなし;
                }
            }
            else
            {
                haigushaDialog.氏名生年月日設定エラー = 氏名生年月日設定エラー.エラーなし;
            }

            // Every dependant is checked, with no eligibility condition.
            foreach (var oyakenchi in honninDialog.本人該当事項等_V2_0.扶養親族_V2_0)
            {
                if ((string.IsNullOrEmpty(
                                oyakenchi.氏名.Value))
                        != (
                            oyakenchi.生年月日 == null))
                {
                    if (string.IsNullOrEmpty(
                        oyakenchi.氏名.Value))
                    {
                        oyakenchi.氏名生年月日設定エラー = 氏名生年月日設定エラー.生年月日にのみ入力あり;
                    }
                    else
                    {
                        oyakenchi.氏名生年月日設定エラー = 氏名生年月日設定エラー.氏名にのみ入力あり;
                    }
                }
                else
                {
                    oyakenchi.氏名生年月日設定エラー = 氏名生年月日設定エラー.エラーなし;
                }
            }
        }

        /// <summary>
        /// 雑損控除・災害控除同時設定のチェック
        /// </summary>
        /// <param name="data"></param>
        private void CheckDialog雑損控除_災害減免額(申告書B_V2_0 data)
        {
            // Sets an error when the disaster reduction is ticked and a casualty loss deduction
            // amount is also present.
            if (data.申告書B_ダイアログ.災害減免額等.災害減免額_チェック)
            {
                if (data.申告書B_ダイアログ.雑損控除.雑損控除額.雑損控除額 != null)
                {
                    data.申告書B_ダイアログ.雑損控除_災害減免額等_金額設定エラー = true;
                }
                else
                {
                    data.申告書B_ダイアログ.雑損控除_災害減免額等_金額設定エラー = false;
                }
            }
            else
            {
                data.申告書B_ダイアログ.雑損控除_災害減免額等_金額設定エラー = false;
            }
        }

        /// <summary>
        ///  事業専従者における専従者控除額のチェック
        /// </summary>
        /// <param name="data"></param>
        private void CheckDialog専従者控除額(申告書B_V2_0 data)
        {
            // 申告書B_Page2_V5_0の注意喚起警告の判定に関わるのでエラーフラグの初期化
            data.申告書B_スライディングボード.AsV30().事業専従者_専従者控除額_金額設定エラー = false;

            // Both the dialog error and the 第二表 flag are reset first, because the blue-return path
            // below returns without setting them.
            data.Page2Main.AsV50().事業専従者_控除額_Bizチェック = false;

            // 青色申告の場合はエラー判定を行わない
            if (data.申告区分 == 申告書B申告区分.青申)
            {
                // Returns before A111 is set or removed, so that entry is left as it was.
                return;
            }

            // Becomes true at the first employee over the limit for the relationship.
            bool isError = false;
            foreach (var immo in data.申告書B_ダイアログ.事業専従者.AsV30().専従者給与内訳)
            {
                // Husband or wife has a limit of 860,000; any other non-empty relationship has
                // 500,000, and an empty relationship is not checked.
                if (immo.続柄.Value == "夫" || immo.続柄.Value == "妻")
                {
                    // Strict comparison; for example 妻 at 870,000 is an error, 860,000 is not.
                    if (860000 < immo.専従者給与額)
                    {
                        isError = true;
                    }
                }
                else if (immo.続柄.Value != "")
                {
                    // For example a child paid 500,000 passes, 500,001 is an error.
                    if (500000 < immo.専従者給与額)
                    {
                        isError = true;
                    }
                }
                
                // Marks the dialog error and stops scanning at the first hit.
                if(isError == true){
                    data.申告書B_スライディングボード.AsV30().事業専従者_専従者控除額_金額設定エラー = true;
                    break;
                }
            }

            var place = new お知らせリンク();
            var linkitem = new お知らせリンク.LinkItem();
            linkitem.帳票 = BOOT_MODULE.申告書B;
            linkitem.page = ERR_PAGE.第二表;
            linkitem.name = Resources.発生場所_第二表_専従者控除額;
            place.Add(linkitem);

            // The 第二表 location is linked whether or not the error fires; the flag decides whether
            // A111 is kept.
            Setお知らせメッセージ(isError, お知らせメッセージID.A111, place);

            // 念のため
            data.Page2Main.AsV50().事業専従者_控除額_Bizチェック = isError;

        }

        /// <summary>
        /// 翌年に繰り越す損失額チェック
        /// </summary>
        /// <param name="帳票選択"></param>
        private void Check翌年に繰り越す損失額(申告書B_V10 data, 申告設定.帳票選択 帳票選択)
        {
            bool targetFlag = false;

            // This flag is reset here because ClearBizチェック does not touch it.
            data.Page1.AsV100().本年分で差し引く繰越損失額_Bizチェック = false;

            // Without 第四表 the carry-forward is checked from the loss calculator; with it the flag
            // stays false.
            if (!帳票選択.第四表)
            {
                // Takes the shared calculator instance for the carried losses.
                var losses = LossAmountCalculator.Instance;
                // Adds the initial losses of seven kinds for each of the two previous years,
                // fourteen values.
                var calcShokiSongaigaku = ShinkokushoBSumUpModelBase.Sum(
                    losses.Get初期損失額(KurikoshiNenbun.年前2, SonshitsuId.青山林以外),
                    losses.Get初期損失額(KurikoshiNenbun.年前2, SonshitsuId.青山林),
                    losses.Get初期損失額(KurikoshiNenbun.年前2, SonshitsuId.白変動),
                    losses.Get初期損失額(KurikoshiNenbun.年前2, SonshitsuId.白山林以外),
                    losses.Get初期損失額(KurikoshiNenbun.年前2, SonshitsuId.白山林),
                    losses.Get初期損失額(KurikoshiNenbun.年前2, SonshitsuId.居住用財産),
                    losses.Get初期損失額(KurikoshiNenbun.年前2, SonshitsuId.雑),
                    losses.Get初期損失額(KurikoshiNenbun.年前1, SonshitsuId.青山林以外),
                    losses.Get初期損失額(KurikoshiNenbun.年前1, SonshitsuId.青山林),
                    losses.Get初期損失額(KurikoshiNenbun.年前1, SonshitsuId.白変動),
                    losses.Get初期損失額(KurikoshiNenbun.年前1, SonshitsuId.白山林以外),
                    losses.Get初期損失額(KurikoshiNenbun.年前1, SonshitsuId.白山林),
                    losses.Get初期損失額(KurikoshiNenbun.年前1, SonshitsuId.居住用財産),
                    losses.Get初期損失額(KurikoshiNenbun.年前1, SonshitsuId.雑)
                );
                // Adds the amounts used this year for the same fourteen kinds and years.
                var calcHonnengaku = ShinkokushoBSumUpModelBase.Sum(
                    losses.Get本年分で差し引く損失(KurikoshiNenbun.年前2, SonshitsuId.青山林以外),
                    losses.Get本年分で差し引く損失(KurikoshiNenbun.年前2, SonshitsuId.青山林),
                    losses.Get本年分で差し引く損失(KurikoshiNenbun.年前2, SonshitsuId.白変動),
                    losses.Get本年分で差し引く損失(KurikoshiNenbun.年前2, SonshitsuId.白山林以外),
                    losses.Get本年分で差し引く損失(KurikoshiNenbun.年前2, SonshitsuId.白山林),
                    losses.Get本年分で差し引く損失(KurikoshiNenbun.年前2, SonshitsuId.居住用財産),
                    losses.Get本年分で差し引く損失(KurikoshiNenbun.年前2, SonshitsuId.雑),
                    losses.Get本年分で差し引く損失(KurikoshiNenbun.年前1, SonshitsuId.青山林以外),
                    losses.Get本年分で差し引く損失(KurikoshiNenbun.年前1, SonshitsuId.青山林),
                    losses.Get本年分で差し引く損失(KurikoshiNenbun.年前1, SonshitsuId.白変動),
                    losses.Get本年分で差し引く損失(KurikoshiNenbun.年前1, SonshitsuId.白山林以外),
                    losses.Get本年分で差し引く損失(KurikoshiNenbun.年前1, SonshitsuId.白山林),
                    losses.Get本年分で差し引く損失(KurikoshiNenbun.年前1, SonshitsuId.居住用財産),
                    losses.Get本年分で差し引く損失(KurikoshiNenbun.年前1, SonshitsuId.雑)
                );
                // A positive result means part of the carried loss was not used this year.
                var total = ShinkokushoBSumUpModelBase.Sub(calcShokiSongaigaku, calcHonnengaku).AsAmount();

                // The same grand-total minus long-term-separate figure used by Check所得金額.
                var calc所得金額長期分離 = ShinkokushoBSumUpModelBase.Sub(data.損益の通算の計算書.損益通算.所得金額.合計額, data.損益の通算の計算書.損益通算.所得金額.長期_分離).AsAmount();

                // ①初期損失額の合計額が本年分で差し引く損失額の合計額を超過している（total > 0）
                // ②所得金額の合計額から長期分離を差し引いた額が0以上
   
                //全て満たす場合のみエラー
                if (0 < total && 0 <= calc所得金額長期分離)
                {
                    // For example initial losses of 800,000 with 500,000 used and a difference of
                    // 0 raise C509.
                    targetFlag = true;
                    data.Page1.AsV100().本年分で差し引く繰越損失額_Bizチェック = true;
                }
            }

            var place = new お知らせリンク();
            var linkitem = new お知らせリンク.LinkItem();
            linkitem.帳票 = BOOT_MODULE.申告書B;
            linkitem.page = ERR_PAGE.第一表;
            linkitem.name = Resources.発生場所_第一表_本年分で差し引く繰越損失額;
            place.Add(linkitem);

            Setお知らせメッセージ(targetFlag, お知らせメッセージID.C509, place);
        }

        /// <summary>
        /// 第１表　収入金額等の帳簿の記帳状況
        /// </summary>
        /// <param name="data"></param>
        private void Check第一表_収入金額等の帳簿の記帳状況区分(申告書B_V10 data)
        {
            // Flags income lines on 第一表 that hold figures but have no bookkeeping category.
            bool targetFlag = false;

            var place = new お知らせリンク();
            var linkitem = new お知らせリンク.LinkItem();
            linkitem.帳票 = BOOT_MODULE.申告書B;
            linkitem.page = ERR_PAGE.第一表;

            // Returns true only when the revenue or the income is entered and the category is
            // null.
            Func<decimal?, decimal?, decimal?, bool> check記帳区分ありチェック
                = (収入, 所得, 区分) =>
                {
                    // With neither figure entered the category is not needed.
                    if (収入 == null && 所得 == null)
                    {
                        return false;
                    }
                    if (区分 == null)
                    {
                        return true;
                    }
                    return false;
                };

            // The revenue columns and their categories come from the V100 view.
            var 収入金額等 = data.Page1.収入金額等.AsV100();
            var 所得金額 = data.Page1.所得金額;

            // Each of the three lines is tested on its own, and each failure adds its location to
            // the same list.
            if (check記帳区分ありチェック
                .Invoke(
                収入金額等.事業_営業等_ア,
                所得金額.事業_営業等_01,
                収入金額等.事業_営業等_区分
                )
            )
            {
                収入金額等.事業_営業等_区分_Bizチェック = true;
                targetFlag = true;
                linkitem.name = Resources.発生場所_第一表_収入金額等_営業等_区分;
                place.Add(linkitem);
            }

            if (check記帳区分ありチェック
                .Invoke(
                収入金額等.事業_農業_イ,
                所得金額.事業_農業_02,
                収入金額等.事業_農業_区分
                )
            )
            {
                収入金額等.事業_農業_区分_Bizチェック = true;
                targetFlag = true;
                linkitem.name = Resources.発生場所_第一表_収入金額等_農業_区分;
                place.Add(linkitem);
            }

            if (check記帳区分ありチェック
                .Invoke(
                収入金額等.不動産_ウ,
                所得金額.不動産_03,
                収入金額等.不動産_区分2
                )
            )
            {
                収入金額等.不動産_区分2_Bizチェック = true;
                targetFlag = true;
                linkitem.name = Resources.発生場所_第一表_収入金額等_不動産_区分2;
                place.Add(linkitem);
            }

            // 雑　業務の記帳区分は雑のダイアログ管轄なのでビジはなし

            Setお知らせメッセージ(targetFlag, お知らせメッセージID.B332, place);
        }

        /// <summary>
        /// 第1表 雑所得[業務]の収支内訳書の提出要否
        /// </summary>
        /// <param name="data"></param>
        private void Check雑所得_業務_の収支内訳書の提出要否(申告書B_V11 data)
        {
            // Flags the business miscellaneous income when a difference amount exists but the
            // revenue two years earlier is unspecified.
            bool targetFlag = false;

            // The revenue category must still be 指定なし for the check to go on.
            if (
                data.申告書B_スライディングボード.雑所得.AsV90()
                .業務の金額.AsV110().前々年分の収入金額
                == 前々年分の収入金額区分.指定なし
                )
            {
                // Any difference value, zero included, raises C510.
                if (
                    data.申告書B_スライディングボード.雑所得.AsV90()
                    .業務の金額.AsV110().差引金額.HasValue
                    )
                {
                    targetFlag = true;
                }
            }

            var place = new お知らせリンク();
            var linkitem = new お知らせリンク.LinkItem();
            linkitem.帳票 = BOOT_MODULE.申告書B;
            linkitem.page = ERR_PAGE.第一表;
            linkitem.name = Resources.発生場所_第一表_収入金額等_雑_業務;
            place.Add(linkitem);

            Setお知らせメッセージ(
                targetFlag
                , お知らせメッセージID.C510
                , place
             );
        }

        /// <summary>
        /// 第二表 配偶者や親族に関する事項の住宅
        /// </summary>
        /// <param name="data"></param>
        private void Check第二表_配偶者や親族に関する事項の住宅(申告書B_V13 data)
        {

            // その他欄に入力された配偶者や親族に関する事項（住所、生計を一にしない控除対象（配偶者控除）配偶者を除く。。。）
            bool IsJutaku()
            {
                // Returns true when the spouse or any copied relative is marked for the special
                // housing credit.
                var page2 = data.Page2Main.AsV130();

                // The null-conditional read allows a missing name object; the spouse counts only
                // with a non-empty name.
                if (page2.配偶者控除_氏名?.Value != null && page2.配偶者控除_氏名.Value.Length != 0)
                {
                    if (page2.配偶者_住宅特個 == true)
                    {
                        return true;
                    };
                }

                // Relatives are tested in list order and the first match returns.
                var items = 第二表_項目複写Model.Get転記対象親族(data).ToList();
                foreach (var item in items)
                {
                    if (申告書B_扶養_Model.Get住宅特個(item) == 住宅特個区分.該当)
                    {
                        return true;
                    };
                }
                return false;
            }

            // Flags housing marks on 第二表 while both housing credits on 第一表 are zero; && means
            // IsJutaku runs only when both credits are zero.
            var page1 = data.Page1.税金の計算.AsV130();

            // 特定増改築等住宅借入金等特別控除不適用時の「配偶者や親族に関する事項の住宅」の入力済みチェック
            var 配偶者や親族に関する事項の住宅_Bizチェック
                = (page1.住宅借入金等特別控除_30.AsAmount() == 0m)
                    && (page1.住宅耐震改修特別控除等_金額.AsAmount() == 0m)
                    && IsJutaku();

            // Two locations, one for each credit field.
            var place = new お知らせリンク();
            var linkitem = new お知らせリンク.LinkItem();
            linkitem.帳票 = BOOT_MODULE.申告書B;
            linkitem.page = ERR_PAGE.第一表;
            linkitem.name = Resources.発生場所_第一表_税金の計算_特定増改築等住宅借入金等特別控除;
            place.Add(linkitem);

            // A fresh LinkItem is created for the second location.
            linkitem = new お知らせリンク.LinkItem();
            linkitem.帳票 = BOOT_MODULE.申告書B;
            linkitem.page = ERR_PAGE.第一表;
            linkitem.name = Resources.発生場所_第一表_税金の計算_住宅耐震改修特別控除等;
            place.Add(linkitem);

            // The result is stored in the flag and then drives B333.
            page1.配偶者や親族に関する事項の住宅_Bizチェック = 配偶者や親族に関する事項の住宅_Bizチェック;

            Setお知らせメッセージ(
                page1.配偶者や親族に関する事項の住宅_Bizチェック
                , お知らせメッセージID.B333
                , place
            );
        }

        /// <summary>
        /// 第１表、税金の人数欄の整合性チェック
        /// </summary>
        /// <param name="data"></param>
        private void Check第一表_令和６年分特別税額控除の人数(申告書B_V13 data)
        {
            // Flags an edited count of people for the special tax credit when total income is too
            // high.
            var page1 = data.Page1.AsV110();

            var page115 = data.Page1.税金の計算.AsV130();

            // Strict bound: 18,050,001 with an edited count of 1 is flagged, while exactly
            // 18,050,000 is not.
            page115.令和6年分特別税額控除_人数_Bizチェック
                = page1.合計所得金額.AsAmount() > 18050000
                && page115.令和6年分特別税額控除_人数_編集
                // 合計所得金額 > 18,050,000
                && page115.令和6年分特別税額控除_人数 >= 1
                // 人数欄の値が1以上
                ;

            var place = new お知らせリンク();
            var linkitem = new お知らせリンク.LinkItem();
            linkitem.帳票 = BOOT_MODULE.申告書B;
            linkitem.page = ERR_PAGE.第一表;
            linkitem.name = Resources.発生場所_第一表_税金の計算_令和６年分特別税額控除_人数;
            place.Add(linkitem);

            Setお知らせメッセージ(
                page115.令和6年分特別税額控除_人数_Bizチェック
                , お知らせメッセージID.B334
                , place
            );
        }

        /// <summary>
        /// 第１表、税金の人数欄and金額欄の整合性チェック
        /// </summary>
        /// <param name="data"></param>
        private void Check第一表_令和６年分特別税額控除の金額(申告書B_V13 data)
        {
            // Flags an edited subtotal when the special tax credit amount is 60,000 or more.
            var page1 = data.Page1.AsV110();

            var page115 = data.Page1.税金の計算.AsV130();

            // Inclusive bound: an amount of exactly 60,000 with the subtotal edited raises B335.
            page115.令和6年分特別税額控除_金額_Bizチェック
                = page1.差引金額.AsV90().小計_編集
                && page115.令和6年分特別税額控除_金額 >= 60000;

            var place = new お知らせリンク();
            var linkitem = new お知らせリンク.LinkItem();
            linkitem.帳票 = BOOT_MODULE.申告書B;
            linkitem.page = ERR_PAGE.第一表;
            linkitem.name = Resources.発生場所_第一表_所得から差し引かれる金額_定額減税;
            place.Add(linkitem);

            Setお知らせメッセージ(
                page115.令和6年分特別税額控除_金額_Bizチェック
                , お知らせメッセージID.B335
                , place
            );
        }

        #endregion
    }
}
