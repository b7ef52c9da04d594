/*
 * Tracks notice messages for year-end statement (決算書) checks in the お知らせメッセージ一覧 dictionary, keyed
 * by message ID and marked per form through this class's 帳票名 flag. Subclasses set 帳票名 in their
 * constructor and override 内訳金額のチェック. They fill a result object with location names and pass it to
 * B202メッセージ構築 or B203メッセージ構築, which turn the names into links and call the Set/Remove overloads.
 * Those overloads go through Validate: only B202 takes the page-aware path, and other IDs fall
 * back to the two-argument overrides. Those overrides track B202–B204 (Set) or B203–B204 (Remove)
 * per form and hand every other ID to the base class. The failure properties and 印刷エラーのチェック then
 * read the dictionary to report state and update 帳票エラー情報.
 */
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Models.KessanshoModel;
using Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel;
using Obtato.Kaikei.Shotoku.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;


namespace Obtato.Kaikei.Shotoku.Models
{
    /// <summary>
    /// 決算書用データチェックの基底クラス
    /// </summary>
    public class KessanshoDataCheckBase : DataCheckBase, IKessanshoDataCheck
    {
        #region お知らせメッセージID

        /// <summary>
        /// 決算書共通外部エラーメッセージID一覧
        /// 外部エラーの有無の判定で扱うので、決算書共通のメッセージIDをプロパティに保持しておく
        /// </summary>
        /// <returns></returns>
        private List<お知らせメッセージID> 外部エラーメッセージID一覧_決算書共通 = new List<お知らせメッセージID>()
        {
            お知らせメッセージID.A001,
            お知らせメッセージID.A002,
            お知らせメッセージID.A003,
            お知らせメッセージID.A004,
            お知らせメッセージID.A005,
            お知らせメッセージID.A013,
        };

        #endregion

        #region NoticeMessageAppearOnNoticeBoardByCheckBase

        /// <summary>
        /// 決算書データチェック結果B202
        /// </summary>
        protected class 決算書データチェック結果B202 : 決算書データチェック結果Base
        {
            /// <summary>
            /// 減価償却費に関する項目で不一致を検出したか
            /// </summary>
            public bool 減価償却費で不一致を検出したか { get; set; }
            /// <summary>
            /// 普通償却費に関する項目以外で不一致を検出したか
            /// </summary>
            public bool 減価償却費以外で不一致を検出したか { get; set; }
            /// <summary>
            /// 固定資産が登録されているか？
            /// </summary>
            public bool 固定資産が登録されているか { get; set; }

            /// <summary>
            /// Starts with all three flags false, so a caller that sets only NG発生場所名 gets a B202
            /// message with no extra wording.
            /// </summary>
            public 決算書データチェック結果B202()
            {
                減価償却費で不一致を検出したか = false;
                減価償却費以外で不一致を検出したか = false;
                固定資産が登録されているか = false;
            }
        }
        /// <summary>
        /// 決算書データチェック結果B203
        /// </summary>
        protected class 決算書データチェック結果B203 : 決算書データチェック結果Base
        {
            /// <summary>
            /// デフォルトコンストラクタ
            /// </summary>
            public 決算書データチェック結果B203()
                : base()
            { }
        }
        /// <summary>
        /// お知らせメッセージを構築する場合のチェック結果ベースクラス
        /// </summary>
        protected class 決算書データチェック結果Base
        {
            /// <summary>
            /// NG発生時の帳票種別
            /// </summary>
            public BOOT_MODULE NG発生帳票 { get; set; }
            /// <summary>
            /// NG発生時のページ
            /// </summary>
            public ERR_PAGE NG発生ページ { get; set; }
            /// <summary>
            /// NG発生場所の項目名
            /// </summary>
            public IList<string> NG発生場所名 { get; set; }
            /// <summary>
            /// お知らせメッセージ表示の要否を返す
            /// </summary>
            public bool メッセージ表示が必要か
            {
                get
                {
                    // True when at least one location name was collected; the two message builders
                    // use this to choose between Set and Remove, so an empty list withdraws the
                    // message.
                    return 0 < this.NG発生場所名.Count;
                }
            }
            /// <summary>
            /// デフォルトコンストラクタ
            /// </summary>
            public 決算書データチェック結果Base()
            {
                NG発生帳票 = BOOT_MODULE.何も起動しない;
                NG発生ページ = ERR_PAGE.無し;
                // Defaults mean no form, no page and an empty list, so a result left untouched
                // reports that no message is needed.
                NG発生場所名 = new List<string>();
            }
        }
        /// <summary>
        /// お知らせメッセージにより発生箇所を通知するデータチェック用ベースメソッド
        /// </summary>
        /// <param name="result">重複項目チェック結果</param>
        protected void B202メッセージ構築(決算書データチェック結果B202 result,int page)
        {
            // With nothing to report, only this page's B202 flag for this form is withdrawn; the
            // entry survives while other pages or forms still carry it.
            if (!result.メッセージ表示が必要か)
            {
                this.Remove(お知らせメッセージ一覧,お知らせメッセージID.B202,page);
                return;
            }
            IList<お知らせメッセージ追加文言ID> extraMessageIds = new List<お知らせメッセージ追加文言ID>();
            // Because && short-circuits, the prior-year proxy is consulted only when a
            // non-depreciation mismatch was found. Example: a 給料賃金 difference with prior-year data
            // present adds B202_01.
            if (result.減価償却費以外で不一致を検出したか && this.前年度のデータが存在するか)
            {
                extraMessageIds.Add(お知らせメッセージ追加文言ID.B202_01);
            }
            // B202_02 is added only when the depreciation mismatch comes with at least one
            // registered fixed asset.
            if (result.減価償却費で不一致を検出したか && result.固定資産が登録されているか)
            {
                extraMessageIds.Add(お知らせメッセージ追加文言ID.B202_02);
            }

            お知らせリンク links = this.発生場所リンク作成(result.NG発生帳票, result.NG発生ページ, result.NG発生場所名);
            // Goes through the page-aware overload, which records the page flag and merges the
            // extra wording IDs without duplicates.
            this.Set(お知らせメッセージ一覧, お知らせメッセージID.B202, page, links, extraMessageIds);
        }
        /// <summary>
        /// お知らせメッセージにより発生箇所を通知するデータチェック用ベースメソッド
        /// </summary>
        /// <param name="result">重複項目チェック結果</param>
        protected void B203メッセージ構築(決算書データチェック結果B203 result)
        {
            if (!result.メッセージ表示が必要か)
            {
                // The B203 Remove override clears only this form's flag, so a B203 entry still
                // held by another form is kept.
                this.Remove(お知らせメッセージ一覧, お知らせメッセージID.B203);
                return;
            }
            お知らせリンク links = this.発生場所リンク作成(result.NG発生帳票, result.NG発生ページ, result.NG発生場所名);
            // B203 has no page, so the overload without a page number is used; it ORs this form
            // into エラー画面 and appends the links.
            this.Set(お知らせメッセージ一覧, お知らせメッセージID.B203, links);
        }

        /// <summary>
        /// データチェック結果のチェック対象がNGの場合に、お知らせ項目のリンク情報を作成する
        /// </summary>
        /// <param name="ngHappenForm">NG発生帳票</param>
        /// <param name="ngHappenPage">NG発生ページ</param>
        /// <param name="ngHappenPosition">NG発生場所名</param>
        /// <returns></returns>
        private お知らせリンク 発生場所リンク作成(BOOT_MODULE NG発生帳票, ERR_PAGE NG発生ページ, IList<string> NG発生場所名)
        {
            お知らせリンク links = new お知らせリンク();

            // One LinkItem per name, all sharing the same form and page; repeated names give
            // repeated items.
            foreach (string positionName in NG発生場所名)
            {
                お知らせリンク.LinkItem link = new お知らせリンク.LinkItem();
                link.帳票 = NG発生帳票;
                link.page = NG発生ページ;
                link.name = positionName;
                links.Add(link);
            }
            return links;
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 帳票名
        /// </summary>
        protected string 帳票名 { get; set; }

        #region IKessanshoDataCheckのプロパティ

        /// <summary>
        /// 印刷エラー情報
        /// </summary>
        public I帳票エラー情報 帳票エラー情報 { get; set; }
        /// <summary>
        /// 控除額チェック失敗時
        /// </summary>
        public virtual bool 控除額チェック失敗か { get { return true; } }
        /// <summary>
        /// 減価償却チェック失敗時 ?
        /// </summary>
        public virtual bool 減価償却チェック失敗か { get { return this.お知らせメッセージ一覧.ContainsKey(お知らせメッセージID.B203) && (this.お知らせメッセージ一覧[お知らせメッセージID.B203].エラー画面 & お知らせ項目.帳票名Toエラー帳票ID(帳票名)) != BOOT_MODULE.何も起動しない; } }
        /// <summary>
        /// 普通償却チェック失敗時 ?
        /// </summary>
        public virtual bool 普通償却チェック失敗か { get { return this.お知らせメッセージ一覧.ContainsKey(お知らせメッセージID.B201) && (this.お知らせメッセージ一覧[お知らせメッセージID.B201].エラー画面 & お知らせ項目.帳票名Toエラー帳票ID(帳票名)) != BOOT_MODULE.何も起動しない; } }
        /// <summary>
        /// 外部エラーが存在するか？
        /// </summary>
        public virtual bool 外部エラーが存在するか
        {
            get
            {
                // Returns true on the first common external ID found as a key; the list is fixed
                // at construction.
                foreach (var useMessageId in this.外部エラーメッセージID一覧_決算書共通)
                {
                    if (this.お知らせメッセージ一覧.ContainsKey(useMessageId))
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// Cache for the prior-year lookup: null means the proxy has not been asked yet.
        /// </summary>
        private bool? _前年度のデータが存在するか;
        public bool 前年度のデータが存在するか
        {
            get
            {
                // The proxy is opened only on the first read after construction or after
                // 前年度のデータが存在するか判定結果クリア, so later reads reuse the stored answer.
                if (!this._前年度のデータが存在するか.HasValue)
                {
                    IShinkokushoBProxy proxy = new ShinkokushoBProxy();
                    if (proxy == null)
                    {
                        this._前年度のデータが存在するか = true;
                    }
                    else
                    {
                        this._前年度のデータが存在するか = proxy.IsExistPastYearData();
                    }
                    // The proxy is closed right after the single query.
                    proxy.Close();
                }
                return this._前年度のデータが存在するか.Value;
            }
        }

        /// <summary>
        /// 前年度のデータが存在するかの判定結果をクリアする
        /// </summary>
        public virtual void 前年度のデータが存在するか判定結果クリア()
        {
            // Resetting to null forces the next read of 前年度のデータが存在するか to query the proxy again.
            this._前年度のデータが存在するか = null;
        }
        #endregion

        #region お知らせメッセージID(個別帳票で使用するID)

        /// <summary>
        /// 白色一般外部エラーメッセージID一覧
        /// </summary>
        protected List<お知らせメッセージID> 外部エラーメッセージID一覧_白一 = new List<お知らせメッセージID>()
        {
            お知らせメッセージID.A001,
            お知らせメッセージID.A002,
            お知らせメッセージID.A003,
            お知らせメッセージID.A004,
            お知らせメッセージID.A005,
            お知らせメッセージID.A007,
            お知らせメッセージID.A008,
            お知らせメッセージID.A013,
        };
        /// <summary>
        /// 白色不動産兼業外部エラーメッセージID一覧
        /// </summary>
        protected List<お知らせメッセージID> 外部エラーメッセージID一覧_白不 = new List<お知らせメッセージID>()
        {
            お知らせメッセージID.A001,
            お知らせメッセージID.A002,
            お知らせメッセージID.A003,
            お知らせメッセージID.A004,
            お知らせメッセージID.A005,
            お知らせメッセージID.A008,
            お知らせメッセージID.A013,
        };
        /// <summary>
        /// 印刷エラー判定用の外部エラーメッセージID一覧（決算書共通）
        /// </summary>
        private List<お知らせメッセージID> 印刷エラー判定用共通外部エラーメッセージID一覧 = new List<お知らせメッセージID>
        {
            お知らせメッセージID.A001,
            お知らせメッセージID.A002,
            お知らせメッセージID.A003,
            お知らせメッセージID.A004,
            お知らせメッセージID.A005,
            お知らせメッセージID.A013,
        };

        /// <summary>
        /// 印刷エラー判定用の外部エラーメッセージID一覧（青色共通）
        /// </summary>
        protected List<お知らせメッセージID> 印刷エラー判定用青色共通エラーメッセージ一覧 = new List<お知らせメッセージID>
        {
            お知らせメッセージID.A006,
            お知らせメッセージID.B201,
            お知らせメッセージID.B202,
            お知らせメッセージID.B203,
            お知らせメッセージID.B204,
            お知らせメッセージID.C402,
        };

        /// <summary>
        /// 印刷エラー判定用の青色控除額外部エラーメッセージID一覧（一般用独自）
        /// </summary>
        protected List<お知らせメッセージID> 印刷エラー判定用青色控除額エラーメッセージ一覧 = new List<お知らせメッセージID>
        {
            お知らせメッセージID.A009,
        };
        /// <summary>
        /// 印刷エラー判定用の青色控除額外部エラーメッセージID一覧（不動産用独自）
        /// </summary>
        protected List<お知らせメッセージID> 印刷エラー判定用青色控除額不動産兼業エラーメッセージ一覧 = new List<お知らせメッセージID>
        {
            お知らせメッセージID.A010,
        };
        /// <summary>
        /// 印刷エラー判定用の外部エラーメッセージID一覧（白色共通）
        /// </summary>
        protected List<お知らせメッセージID> 印刷エラー判定用白色一般エラーメッセージ一覧 = new List<お知らせメッセージID>
        {
            お知らせメッセージID.A006,
            お知らせメッセージID.B201,
            お知らせメッセージID.B202,
            お知らせメッセージID.B203,
            お知らせメッセージID.A007,
            お知らせメッセージID.A008,
            お知らせメッセージID.A007,
        };
        /// <summary>
        /// 印刷エラー判定用の外部エラーメッセージID一覧（白色不動産兼業共通）
        /// </summary>
        protected List<お知らせメッセージID> 印刷エラー判定用白色不動産兼業エラーメッセージ一覧 = new List<お知らせメッセージID>
        {
            お知らせメッセージID.A006,
            お知らせメッセージID.B201,
            お知らせメッセージID.B202,
            お知らせメッセージID.B203,
            お知らせメッセージID.A008,
            お知らせメッセージID.A006,
        };
        /// <summary>
        /// 印刷エラー判定用の外部エラーメッセージID一覧（白色不動産専業共通）
        /// </summary>
        protected List<お知らせメッセージID> 印刷エラー判定用白色不動産専業エラーメッセージ一覧 = new List<お知らせメッセージID>
        {
            お知らせメッセージID.A006,
            お知らせメッセージID.B201,
            お知らせメッセージID.B202,
            お知らせメッセージID.B203,
            お知らせメッセージID.A008,
            お知らせメッセージID.A007,
        };
        /// <summary>
        /// eTax出力時判定用の外部エラーメッセージID一覧（決算書共通）
        /// </summary>
        protected List<お知らせメッセージID> eTax出力エラー判定用エラーメッセージ一覧 = new List<お知らせメッセージID>
        {
            お知らせメッセージID.B205,
        };

        #endregion

        #endregion

        #region コンストラクタ
        /// <summary>
        /// データベース処理コンテナを使用して、チェッククライスインスタンスの初期化を行う
        /// </summary>
        /// <param name="container"></param>
        public KessanshoDataCheckBase(KessanshoAdapterContainer container)
        {
            // Only the container is stored here; 帳票名 stays unset until the derived constructor
            // assigns it, and every Set and Remove below depends on it.
            Container = container;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// お知らせメッセージを表示に登録する。
        /// </summary>
        /// <param name="noticeMessageDic">表示対象とするお知らせメッセージ</param>
        /// <param name="id">表示したい[お知らせメッセージID]</param>
        /// <param name="page">ページ数</param>
        /// <param name="links">リンク情報</param>
        /// <remarks>
        /// お知らせメッセージIDが決算書経理補助エラー(ページ別)の場合のみ、指定されたページで登録する。
        /// 上記以外のお知らせメッセージIDは一つのみで管理を行うため、登録したいページはどのような数値でも構わない
        /// </remarks>
        protected void Set(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic, お知らせメッセージID id, int page, お知らせリンク links)
        {
            // Validate lets only B202 past this point; for any other ID it has already called the
            // two-argument Set, and this method returns without using page or links.
            if (!this.Validate(noticeMessageDic, id, page, Set))
            {
                return;
            }
            // お知らせメッセージが登録されていない場合は最初に[お知らせメッセージ]のみを登録する
            if (!this.IsFound(noticeMessageDic, id))
            {
                // The first registration goes through the two-argument override, which creates the
                // entry via the base class and adds an empty link set for this form before the
                // lines below run.
                this.Set(noticeMessageDic, id);

            }
            // The form flag comes from 帳票名, so a subclass that has not assigned it gets the wrong
            // flag.
            BOOT_MODULE frmIdx = お知らせ項目.帳票名Toエラー帳票ID(this.帳票名);
            // お知らせメッセージは決算書発生箇所別に分かれる可能性がある場合は、ページ情報を設定する
            noticeMessageDic[id].エラー画面 |= frmIdx;
            // Pages are bit flags per form, so calls with page 2 and then page 3 leave 決算書2ページ |
            // 決算書3ページ for that form; Validate has already ensured page is 1 to 4, so 無し never
            // appears here.
            noticeMessageDic[id].帳票毎の内訳金額エラー発生ページ[frmIdx] |= this.PageNumToERR_PAGE(page);

            // Links accumulate across calls; the subclass clears them with Clearお知らせリンク before
            // re-running its checks.
            noticeMessageDic[id].発生場所.Add(links);
        }
        /// <summary>
        /// 追加文言を伴うお知らせメッセージを表示に登録する
        /// </summary>
        /// <param name="noticeMessageDic">表示対象とするお知らせメッセージ</param>
        /// <param name="id">表示したい[お知らせメッセージID]</param>
        /// <param name="page">ページ数</param>
        /// <param name="links">リンク情報</param>
        /// <param name="additionalMessageIds">追加文言ID</param>
        /// <remarks>
        /// お知らせメッセージIDが決算書経理補助エラー(ページ別)の場合のみ、指定されたページで登録する。
        /// 上記以外のお知らせメッセージIDは一つのみで管理を行うため、登録したいページはどのような数値でも構わない
        /// 追加文言IDは重複しないように登録する
        /// </remarks>
        protected void Set(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic, お知らせメッセージID id, int page, お知らせリンク links, IList<お知らせメッセージ追加文言ID> additionalMessageIds)
        {
            if (!this.Validate(noticeMessageDic, id, page, Set))
            {
                return;
            }
            // This call validates again and records the message, so the entry exists by the time
            // the extra IDs are merged.
            this.Set(noticeMessageDic, id, page, links);

            foreach (お知らせメッセージ追加文言ID additionalMessageId in additionalMessageIds)
            {
                // The Contains check keeps each extra wording ID once, e.g. when page 2 and page 3
                // both add B202_01.
                if (!noticeMessageDic[id].お知らせメッセージ追加文言ID一覧.Contains(additionalMessageId))
                {
                    noticeMessageDic[id].お知らせメッセージ追加文言ID一覧.Add(additionalMessageId);
                }
            }
        }

        protected override void Set(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic, お知らせメッセージID id)
        {
            // Delegates with an empty link set so that B202–B204 still receive this form's flag.
            this.Set(noticeMessageDic, id, new お知らせリンク());
        }
        protected override void Set(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic, お知らせメッセージID id, お知らせリンク links)
        {
            // Only B202, B203 and B204 are tracked per form here; every other ID is handled
            // entirely by the base class.
            if (id != お知らせメッセージID.B202 && id != お知らせメッセージID.B203 && id != お知らせメッセージID.B204)
            {
                base.Set(noticeMessageDic, id, links);
                return;
            }
            // お知らせメッセージが登録されていない場合は最初に[お知らせメッセージ]のみを登録する
            if (!this.IsFound(noticeMessageDic, id))
            {
                base.Set(noticeMessageDic, id);

            }
            // Several forms can share one entry, and each contributes its own bit to エラー画面.
            noticeMessageDic[id].エラー画面 |= お知らせ項目.帳票名Toエラー帳票ID(this.帳票名);
            noticeMessageDic[id].発生場所.Add(links);
        }

        protected void Remove(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic, お知らせメッセージID id, int page)
        {
            // For IDs other than B202, Validate has already run the two-argument Remove and
            // returns false.
            if (!this.Validate(noticeMessageDic, id, page, Remove))
            {
                return;
            }
            // お知らせメッセージが登録されていなければ削除は不要
            if (this.IsFound(noticeMessageDic, id))
            {
                ERR_PAGE page_flag = PageNumToERR_PAGE(page);

                ERR_PAGE errorPlace = noticeMessageDic[id].帳票毎の内訳金額エラー発生ページ[お知らせ項目.帳票名Toエラー帳票ID(this.帳票名)];
                // Only this page's bit is cleared; e.g. 2|3 with page 2 leaves 3, and the entry
                // stays.
                errorPlace = お知らせ項目.RemoveFlagIfSet(errorPlace, page_flag);
                noticeMessageDic[id].帳票毎の内訳金額エラー発生ページ[お知らせ項目.帳票名Toエラー帳票ID(this.帳票名)] = errorPlace;

                // When no page remains for this form, the form bit is cleared next. If no form is
                // left, the whole entry is removed through the Remove override, which sends B202
                // on to the base class.
                if (errorPlace == ERR_PAGE.無し)
                {
                    // このページ（とこの帳票名のフラグ）でエラーが発生していない場合は、エラー画面から当該帳票名を消す
                    noticeMessageDic[id].エラー画面 = お知らせ項目.RemoveFlagIfSet(noticeMessageDic[id].エラー画面, お知らせ項目.帳票名Toエラー帳票ID(this.帳票名));

                    // 帳票名も消した結果、発生箇所が表示されなくなったら、この帳票でこのメッセージ（ID）は不要なので削除する
                    if (noticeMessageDic[id].エラー画面 == BOOT_MODULE.何も起動しない)
                    {
                        this.Remove(noticeMessageDic, id);
                    }
                }
            }
        }

        protected void Clearお知らせリンク(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic, お知らせメッセージID id, BOOT_MODULE 帳票)
        {
            if (IsFound(noticeMessageDic, id))
            {
                // Drops only the links for the given form, leaving other forms' links and the
                // entry itself.
                noticeMessageDic[id].発生場所.RemoveAll(帳票);
            }
        }


        /// <summary>
        /// ページ番号を<see cref="ERR_PAGE"/>に変換
        /// </summary>
        /// <param name="page">ページ番号</param>
        private ERR_PAGE PageNumToERR_PAGE(int page)
        {
            // Maps 1–4 to page flags; any other number becomes 無し, which adds no bit when ORed.
            switch (page)
            {
                case 1:
                    return ERR_PAGE.決算書1ページ;
                case 2:
                    return ERR_PAGE.決算書2ページ;
                case 3:
                    return ERR_PAGE.決算書3ページ;
                case 4:
                    return ERR_PAGE.決算書4ページ;
                default:
                    return ERR_PAGE.無し;
            }
        }

        protected override void Remove(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic, お知らせメッセージID id)
        {
            // IDが[帳票17メッセージ]または[複数申告リンクメッセージ]の場合は、選択中の帳票の
            // エラー画面のみを削除する

            if (id != お知らせメッセージID.B203 && id != お知らせメッセージID.B204)
            {
                // All other IDs, including B202 whose per-page removal happens in the
                // three-argument Remove, are removed outright by the base class.
                base.Remove(noticeMessageDic, id);
                return;
            }

            // お知らせメッセージが登録されていなければ削除は不要
            if (this.IsFound(noticeMessageDic, id))
            {
                // 対象帳票のエラー画面を削除する
                noticeMessageDic[id].エラー画面 = お知らせ項目.RemoveFlagIfSet(noticeMessageDic[id].エラー画面, お知らせ項目.帳票名Toエラー帳票ID(this.帳票名));
                // The entry is deleted only once the last form's bit is gone.
                if (noticeMessageDic[id].エラー画面 == BOOT_MODULE.何も起動しない)
                {
                    base.Remove(noticeMessageDic, id);
                }
            }
        }
        /// <summary>
        /// ページ番号と対象のお知らせメッセージIDを検証して、問題ない場合のみcallback引数のメソッドを呼び出す
        /// </summary>
        /// <remarks>
        /// お知らせメッセージIDが決算書経理補助エラーではない場合、callback引数のメソッドを呼び出してfalseを返す。
        /// お知らせメッセージIDが決算書経理補助エラーの場合、ページ番号は1から4であること
        /// </remarks>
        private bool Validate(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic, お知らせメッセージID id, int page, Action<IDictionary<お知らせメッセージID, お知らせ項目>, お知らせメッセージID> callback)
        {
            // For IDs other than B202, the callback does the work and false tells the caller to
            // stop.
            if (id != お知らせメッセージID.B202)
            {
                callback(noticeMessageDic, id);
                return false;
            }
            // B202 needs a page from 1 to 4; anything else throws ArgumentException before any
            // registration.
            if (page < 1 || page > 4)
            {
                throw new ArgumentException();
            }
            return true;
        }
        private bool IsFound(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic, お知らせメッセージID id)
        {
            お知らせ項目 お知らせ項目 = new お知らせ項目();
            // True only when the ID is a key; the value obtained is discarded.
            return noticeMessageDic.TryGetValue(id, out お知らせ項目);
        }

        /// <summary>
        /// 印刷エラーが存在しないかを判定し、Phase１で管理する<see cref="帳票エラー情報"/>を更新する
        /// </summary>
        public virtual void 印刷エラーのチェック()
        {
            //決算書共通外部エラーでPhase1管理の<see cref="帳票エラー情報"/>を更新
            foreach (お知らせ項目 お知らせ in this.お知らせメッセージ一覧.Values)
            {
                // Only the common external IDs count here; overrides such as the one for the 一般用
                // form check their own lists first.
                if (印刷エラー判定用共通外部エラーメッセージID一覧.Exists(c => c == お知らせ.メッセージID))
                {
                    //エラーがあった場合、本来の帳票名に紐づく帳票エラー状態をSetする
                    this.帳票エラー情報.Set(帳票名);
                    // The first match sets this form's error state and stops.
                    return;
                }
            }
            // No match clears the error state for this form.
            this.帳票エラー情報.Remove(帳票名);
        }

        /// <summary>
        /// 青色白色で別々に決められたエラーの項目群から、eTax出力時の印刷エラーが存在しないかを判定し、Phase１で管理する<see cref="帳票エラー情報"/>を更新する
        /// </summary>
        public void eTax出力エラーのチェック()
        {
            //eTaxの印刷エラー判定用にeTax帳票のエラー判定に該当した場合は帳票エラー情報をSetする
            foreach (お知らせ項目 お知らせ in this.お知らせメッセージ一覧.Values)
            {
                // The eTax list holds only B205; when it is absent this method leaves the error
                // state as it was.
                if (eTax出力エラー判定用エラーメッセージ一覧.Exists(c => c == お知らせ.メッセージID))
                {
                    //エラーがあった場合、本来の帳票名に紐づく帳票エラー状態をSetする
                    this.帳票エラー情報.Set(帳票名);
                    return;
                }
            }
        }

       protected static bool DecimalIsNullOrEmpty(decimal? value)
        {
            // Null and zero both count as empty, so a difference of 0 is treated as no mismatch.
            return ((value == null || value == 0));
        }
        /// <summary>
        /// 帳票毎の内訳金額が決算額と一致するかのチェックを行う
        /// </summary>
        /// <param name="data">帳票データ</param>
        public virtual void 内訳金額のチェック(INotifyPropertyChanged data)
        {
            // The base always throws, so every subclass must override this.
            throw new NotSupportedException("本メソッドをオーバーライドして実装を行ってください");
        }
        #endregion
    }
}
