/*
 * Builds and filters notice entries for tax-form screens. お知らせ項目.Message creates an entry from
 * static lookups in お知らせメッセージ and seeds a per-form map of failing pages. FiletrMessage copies each
 * entry aimed at a given view, rewrites its text for that view through EditMessage, and drops
 * entries whose text ends up empty. Screens and forms are BOOT_MODULE bit flags and pages are
 * ERR_PAGE bit flags, so most tests are bitwise ANDs and removals are XORs. 帳票エラー情報 collects forms
 * with print errors from their resource names, お知らせリンク holds a deduplicated list of copied link
 * targets, and 会計本体リンク maps a message ID to a link and parses an ID back out of displayed text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Obtato.Kaikei.Shotoku.Library.ToolKit;
using Obtato.Kaikei.Shotoku.Contract.Properties;

namespace Obtato.Kaikei.Shotoku
{
    /// <summary>
    /// 帳票で発生したエラーのページ
    /// </summary>
    public static class ErrPageInfo
    {
        /// <summary>
        /// エラーメッセージ用文字列を生成
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public static string PageString(this ERR_PAGE page)
        {
            // Each set flag among PAGE_1 to PAGE_4 appends one formatted copy of the PageString
            // resource, in page order with no separator. For example, PAGE_1|PAGE_3 yields the
            // resource formatted with 1 followed by it formatted with 3. Flags such as PAGE_4_1
            // add nothing, and NONE gives an empty string.
            String src = String.Empty;
            if ((page & ERR_PAGE.PAGE_1) != 0)
            {
                src += String.Format(Obtato.Kaikei.Shotoku.Contract.Properties.Resources.PageString, 1);
            }
            if ((page & ERR_PAGE.PAGE_2) != 0)
            {
                src += String.Format(Obtato.Kaikei.Shotoku.Contract.Properties.Resources.PageString, 2);
            }
            if ((page & ERR_PAGE.PAGE_3) != 0)
            {
                src += String.Format(Obtato.Kaikei.Shotoku.Contract.Properties.Resources.PageString, 3);
            }
            if ((page & ERR_PAGE.PAGE_4) != 0)
            {
                src += String.Format(Obtato.Kaikei.Shotoku.Contract.Properties.Resources.PageString, 4);
            }
            return src;
        }

        /// <summary>
        /// ページ表示に使用する識別子を生成
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        public static string ViewString(this ERR_PAGE page)
        {
            // Only single, exact values match; a combination such as PAGE_1|PAGE_2, or NONE, falls
            // through to default and throws.
            switch (page)
            {
                case ERR_PAGE.PAGE_1:
                    return "Page1";
                case ERR_PAGE.PAGE_2:
                    return "Page2";
                case ERR_PAGE.PAGE_3:
                    return "Page3";
                case ERR_PAGE.PAGE_4:
                    return "Page4";
                case ERR_PAGE.PAGE_4_1:
                    return "Page4_1";
                case ERR_PAGE.PAGE_4_2:
                    return "Page4_2";
                case ERR_PAGE.PAGE_5_1:
                    return "Page5_1";
                case ERR_PAGE.PAGE_5_2:
                    return "Page5_2";
                default:
                    throw new ArgumentOutOfRangeException("ページ名が未定義です");
            }
        }
    }

    public class お知らせ項目
    {
        public enum Level
        {
            Error = 0,
            Warn,
            Info,
            /// <summary>
            /// OtherInfo below is declared with this member's value, so both names are the same
            /// value (3), compare equal, and cannot both appear as switch case labels.
            /// </summary>
            None,
            // The name the e-Tax plug-in (part 009) uses for the lowest level.
            OtherInfo = None
        }
        /// <summary>
        /// When built through Message, 種別 is derived from the ID by GetMessageLevel; the
        /// Is...Available checks ignore it and re-query お知らせメッセージ by ID instead.
        /// </summary>
        public Level 種別 { get; set; }
        public string 内容 { get; set; }
        public お知らせメッセージID メッセージID { get; set; }
        /// <summary>
        /// A flag mask of the screens the entry is meant for; FiletrMessage keeps an entry only
        /// when this mask overlaps the requested view.
        /// </summary>
        public BOOT_MODULE 対象画面 { get; set; }
        /// <summary>
        /// Starts as NONE; for B201, B203 and B204 it must share a bit with the resolved current
        /// view, or EditMessage blanks the text.
        /// </summary>
        public BOOT_MODULE エラー画面 { get; set; }
        /// <summary>
        /// Message seeds exactly six form keys. Both == and EditMessageB202内容生成 index these keys
        /// directly, so an instance that lacks them throws KeyNotFoundException on comparison or
        /// during B202 editing.
        /// </summary>
        public Dictionary<BOOT_MODULE, ERR_PAGE> 帳票毎の内訳金額エラー発生ページ { get; set; }
        public IList<お知らせメッセージ追加文言ID> お知らせメッセージ追加文言ID一覧 { get; set; }
        public string 詳細メッセージ { get; set; }
        public 確定B共通エラー項目 確定B共通エラー項目 { get; set; }
        public お知らせリンク 発生場所 { get; set; }
        public HelpTopicID ヘルプID { get; set; }

        /// <summary>
        /// The shorter overloads default 不動産兼業 to false and 発生場所 to an empty link list.
        /// </summary>
        public static お知らせ項目 Message(お知らせメッセージID id)
        {
            return お知らせ項目.Message(id, false, new お知らせリンク());
        }

        public static お知らせ項目 Message(お知らせメッセージID id, bool 不動産兼業)
        {
            return お知らせ項目.Message(id, 不動産兼業, new お知らせリンク());
        }

        public static お知らせ項目 Message(お知らせメッセージID id, bool 不動産兼業, お知らせリンク 発生場所)
        {
            お知らせ項目 ret = new お知らせ項目();
            ret.メッセージID = id;
            ret.内容 = お知らせメッセージ.Message(id);
            // Within this method, 不動産兼業 affects only the target-screen lookup.
            ret.対象画面 = お知らせメッセージ.GetTargetScreen(id, 不動産兼業);
            ret.詳細メッセージ = お知らせメッセージ.DetailMessage(id);
            ret.種別 = GetMessageLevel(id);
            ret.エラー画面 = BOOT_MODULE.NONE;
            ret.帳票毎の内訳金額エラー発生ページ = new Dictionary<BOOT_MODULE, ERR_PAGE>();
            ret.お知らせメッセージ追加文言ID一覧 = new List<お知らせメッセージ追加文言ID>();
            ret.確定B共通エラー項目 = 確定B共通エラー項目.エラーなし;
            // The location is copied item by item, so filtering this entry's links later leaves
            // the caller's お知らせリンク unchanged.
            ret.発生場所 = new お知らせリンク(発生場所);
            ret.ヘルプID = お知らせメッセージ.GetHelpTopicID(id);

            // Every form starts at NONE, meaning no failing page. This keeps the six-key invariant
            // that == and B202 editing rely on.
            ret.帳票毎の内訳金額エラー発生ページ[BOOT_MODULE.青色申告書] = ERR_PAGE.NONE;
            ret.帳票毎の内訳金額エラー発生ページ[BOOT_MODULE.青色申告書_農業所得用] = ERR_PAGE.NONE;
            ret.帳票毎の内訳金額エラー発生ページ[BOOT_MODULE.青色申告書_不動産所得用] = ERR_PAGE.NONE;
            ret.帳票毎の内訳金額エラー発生ページ[BOOT_MODULE.収支内訳書] = ERR_PAGE.NONE;
            ret.帳票毎の内訳金額エラー発生ページ[BOOT_MODULE.収支内訳書_不動産所得用] = ERR_PAGE.NONE;
            ret.帳票毎の内訳金額エラー発生ページ[BOOT_MODULE.所得税申告書] = ERR_PAGE.NONE;

            return ret;
        }
        /// <summary>
        /// Makes an independent copy with new containers and individually copied link items, so
        /// FiletrMessage can edit it freely. Only the keys present in the source are copied; no
        /// seeding happens here.
        /// </summary>
        public static お知らせ項目 Message(お知らせ項目 src)
        {
            お知らせ項目 ret = new お知らせ項目()
            {
                メッセージID = src.メッセージID,
                内容 = src.内容,
                対象画面 = src.対象画面,
                詳細メッセージ = src.詳細メッセージ,
                種別 = src.種別,
                エラー画面 = src.エラー画面,
                帳票毎の内訳金額エラー発生ページ = new Dictionary<BOOT_MODULE, ERR_PAGE>(),
                お知らせメッセージ追加文言ID一覧 = new List<お知らせメッセージ追加文言ID>(),
                確定B共通エラー項目 = src.確定B共通エラー項目,
                発生場所 = new お知らせリンク(src.発生場所),
                ヘルプID = src.ヘルプID
            };
            foreach (var m in src.帳票毎の内訳金額エラー発生ページ)
            {
                ret.帳票毎の内訳金額エラー発生ページ.Add(m.Key, m.Value);
            }
            foreach (var m in src.お知らせメッセージ追加文言ID一覧)
            {
                ret.お知らせメッセージ追加文言ID一覧.Add(m);
            }
            return ret;
        }

        /// <summary>
        /// Compares all fields by value. The extra-text list and the link list are compared in
        /// order, so the same items in a different order make the entries unequal.
        /// </summary>
        public static bool operator ==(お知らせ項目 a, お知らせ項目 b)
        {
            // 同じオブジェクトを指しているか、両方がnullの場合はtrueを返す
            if ((object)a == (object)b)
            {
                return true;
            }

            if ((object)a == null || (object)b == null)
            {
                return false;
            }

            return (a.メッセージID == b.メッセージID)
                && (a.種別 == b.種別)
                && (a.内容 == b.内容)
                && (a.対象画面 == b.対象画面)
                && (a.詳細メッセージ == b.詳細メッセージ)
                && (a.エラー画面 == b.エラー画面)
                && (a.帳票毎の内訳金額エラー発生ページ[BOOT_MODULE.青色申告書] == b.帳票毎の内訳金額エラー発生ページ[BOOT_MODULE.青色申告書])
                && (a.帳票毎の内訳金額エラー発生ページ[BOOT_MODULE.青色申告書_農業所得用] == b.帳票毎の内訳金額エラー発生ページ[BOOT_MODULE.青色申告書_農業所得用])
                && (a.帳票毎の内訳金額エラー発生ページ[BOOT_MODULE.青色申告書_不動産所得用] == b.帳票毎の内訳金額エラー発生ページ[BOOT_MODULE.青色申告書_不動産所得用])
                && (a.帳票毎の内訳金額エラー発生ページ[BOOT_MODULE.収支内訳書] == b.帳票毎の内訳金額エラー発生ページ[BOOT_MODULE.収支内訳書])
                && (a.帳票毎の内訳金額エラー発生ページ[BOOT_MODULE.収支内訳書_不動産所得用] == b.帳票毎の内訳金額エラー発生ページ[BOOT_MODULE.収支内訳書_不動産所得用])
                && (a.帳票毎の内訳金額エラー発生ページ[BOOT_MODULE.所得税申告書] == b.帳票毎の内訳金額エラー発生ページ[BOOT_MODULE.所得税申告書])
                && (a.お知らせメッセージ追加文言ID一覧.SequenceEqual(b.お知らせメッセージ追加文言ID一覧))
                && (a.確定B共通エラー項目 == b.確定B共通エラー項目)
                && (a.発生場所.IsEquals(b.発生場所))
                && (a.ヘルプID == b.ヘルプID);
        }

        public static bool operator !=(お知らせ項目 a, お知らせ項目 b)
        {
            return !(a == b);
        }

        /// <summary>
        /// Because of the exact type check, an instance of a derived type never equals an お知らせ項目.
        /// </summary>
        public override bool Equals(object obj)
        {
            if(obj == null || obj.GetType() != typeof(お知らせ項目))
            {
                return false;
            }

            return this == (お知らせ項目)obj;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }

        public override string ToString()
        {
            return base.ToString();
        }

        /// <summary>
        /// Error takes priority when both tests pass. Anything that is neither error nor warning
        /// becomes Info, so None is never produced here.
        /// </summary>
        static private Level GetMessageLevel(お知らせメッセージID id)
        {
            if (お知らせメッセージ.IsErr(id))
            {
                return Level.Error;
            }
            if (お知らせメッセージ.IsWarn(id))
            {
                return Level.Warn;
            }
            return Level.Info;
        }

        /// <summary>
        /// Passes BOOT_MODULE.MAX as the target mask.
        /// </summary>
        public static bool IsErrMessageAvailable(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic)
        {
            return お知らせ項目.IsErrMessageAvailable(noticeMessageDic, BOOT_MODULE.MAX);
        }

        /// <summary>
        /// True when at least one entry's 対象画面 overlaps target and its ID passes お知らせメッセージ.IsErr.
        /// An empty dictionary or a target of NONE gives false. The Warn and Info variants below
        /// follow the same pattern with IsWarn and IsInfo.
        /// </summary>
        public static bool IsErrMessageAvailable(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic, BOOT_MODULE target)
        {
            // お知らせ閲覧メッセージから対象画面が一致している画面を取得
            var editMsgList = noticeMessageDic.Values.Where(msg => (msg.対象画面 & target) != BOOT_MODULE.NONE && お知らせメッセージ.IsErr(msg.メッセージID));

            // リストの件数が0件の場合はFalse
            if (editMsgList.Count() == 0)
            {
                return false;
            }

            return true;
        }


        public static bool IsWarnMessageAvailable(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic)
        {
            return お知らせ項目.IsWarnMessageAvailable(noticeMessageDic, BOOT_MODULE.MAX);
        }
        public static bool IsWarnMessageAvailable(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic, BOOT_MODULE target)
        {
            // お知らせ閲覧メッセージから対象画面が一致している画面を取得
            var editMsgList = noticeMessageDic.Values.Where(msg => (msg.対象画面 & target) != BOOT_MODULE.NONE && お知らせメッセージ.IsWarn(msg.メッセージID));

            // リストの件数が0件の場合はFalse
            if (editMsgList.Count() == 0)
            {
                return false;
            }

            return true;
        }




        public static bool IsInfoMessageAvailable(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic)
        {
            return お知らせ項目.IsInfoMessageAvailable(noticeMessageDic, BOOT_MODULE.MAX);
        }

        public static bool IsInfoMessageAvailable(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic, BOOT_MODULE target)
        {
            // お知らせ閲覧メッセージから対象画面が一致している画面を取得
            var editMsgList = noticeMessageDic.Values.Where(msg => (msg.対象画面 & target) != BOOT_MODULE.NONE && お知らせメッセージ.IsInfo(msg.メッセージID));

            // リストの件数が0件の場合はFalse
            if (editMsgList.Count() == 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 画面毎にお知らせメッセージを編集する
        /// </summary>
        public static Dictionary<お知らせメッセージID, お知らせ項目> FiletrMessage(IDictionary<お知らせメッセージID, お知らせ項目> noticeMessageDic, BOOT_MODULE view)
        {
            // The result is a new dictionary of edited copies under the original keys; the input
            // dictionary and its entries are not modified.
            Dictionary<お知らせメッセージID, お知らせ項目> noticeMessageDicCloned = new Dictionary<お知らせメッセージID, お知らせ項目>();
            foreach (var noticeMessageDicItem in noticeMessageDic)
            {
                // Entries not aimed at this view are skipped before any editing.
                if((noticeMessageDicItem.Value.対象画面 & view) != 0)
                {
                    // Editing must work on a copy, because EditMessage overwrites 内容 and filters
                    // 発生場所 in place.
                    お知らせ項目 edittedData = お知らせ項目.Message(noticeMessageDicItem.Value);
                    string edittedMessage = EditMessage(edittedData, view);
                    // お知らせメッセージが編集済みメッセージの場合のみ追加する
                    // （メッセージが空文字列、もしくはnullの場合を除く）
                    if (!string.IsNullOrEmpty(edittedMessage))
                    {
                        noticeMessageDicCloned[noticeMessageDicItem.Key] = edittedData;
                        noticeMessageDicCloned[noticeMessageDicItem.Key].内容 = edittedMessage;
                    }
                }
            }

            return noticeMessageDicCloned;
        }

        /// <summary>
        /// Rewrites the entry for one view and returns its final text; an empty result makes
        /// FiletrMessage drop the entry. IDs outside B201 to B205 keep their text unchanged.
        /// </summary>
        private static string EditMessage(お知らせ項目 data, BOOT_MODULE view)
        {
            // お知らせメッセージがお知らせメッセージB201の場合
            if (data.メッセージID == お知らせメッセージID.B201)
            {
                // お知らせメッセージ編集
                if ((data.エラー画面 & お知らせ項目.GetCurrentViewId(view)) == 0)
                {
                    // B201 survives only when its error screens include the resolved current view;
                    // clearing the text removes it from the filtered result.
                    data.内容 = string.Empty;
                }

                // Link items are cut down to those whose form shares a bit with the resolved view,
                // even when the text was just cleared.
                data.発生場所.Filter(お知らせ項目.GetCurrentViewId(view));
            }
            // お知らせメッセージがお知らせメッセージB202の場合
            else if (data.メッセージID == お知らせメッセージID.B202)
            {
                // お知らせメッセージ編集
                data.内容 = EditMessageB202内容生成(data, view);

                // The B202 text has been rebuilt from the per-form page map; as with B201, only
                // link items on the resolved view's form remain.
                data.発生場所.Filter(お知らせ項目.GetCurrentViewId(view));
            }
            // お知らせメッセージがお知らせメッセージB203の場合
            else if (data.メッセージID == お知らせメッセージID.B203
                || data.メッセージID == お知らせメッセージID.B204)
            {
                // お知らせメッセージ編集
                if ((data.エラー画面 & お知らせ項目.GetCurrentViewId(view)) == 0)
                {
                    // B203 and B204 follow B201's rule: the text is blanked unless エラー画面 covers
                    // the resolved view.
                    data.内容 = string.Empty;
                }

                data.発生場所.Filter(お知らせ項目.GetCurrentViewId(view));
            }
            // お知らせメッセージがお知らせメッセージB205の場合
            else if (data.メッセージID == お知らせメッセージID.B205)
            {
                // B205's text is used as a format string. Its {0} is empty when the raw view
                // includes the 青色申告書 flag and is a fixed phrase otherwise. Unlike the other cases,
                // this tests view directly instead of the resolved view ID.
                data.内容 = string.Format(data.内容, (view & BOOT_MODULE.青色申告書) != 0 ? "" : "の「登録番号（法人番号）」と、");
            }

            return data.内容;
        }

        private static string EditMessageB202内容生成(お知らせ項目 data, BOOT_MODULE view)
        {
            // お知らせメッセージ追加文言（文言）を格納
            string addMsgParam = "";
            // This throws KeyNotFoundException when the resolved view ID is not one of the six
            // seeded form keys.
            ERR_PAGE page = data.帳票毎の内訳金額エラー発生ページ[GetCurrentViewId(view)];
            // No failing page on this form means no message, so FiletrMessage drops the entry.
            if (page == 0)
            {
                return string.Empty;
            }
            // The extra phrases are joined in list order with no separator.
            foreach (お知らせメッセージ追加文言ID id in data.お知らせメッセージ追加文言ID一覧)
            {
                // メッセージを追加する
                addMsgParam += お知らせメッセージ追加文言.AdditionalMessage(id);
            }
            // The template is re-read from お知らせメッセージ rather than taken from data.内容. {0} receives
            // the page text and {1} the joined phrases; for example, PAGE_2|PAGE_4 gives the
            // PageString resource formatted with 2 and then with 4.
            return string.Format(お知らせメッセージ.Message(data.メッセージID), page.PageString(), addMsgParam);
        }

        /// <summary>
        /// 前面画面のビューＩＤを取得（使用できなくなった場合はMAINに印刷エラーを集約させる）
        /// </summary>
        /// <param name="view"></param>
        /// <returns></returns>
        private static BOOT_MODULE GetCurrentViewId(BOOT_MODULE view)
        {
            // When view combines 青色申告書 with other flags, that flag is removed; since the bit is
            // known to be set, XOR clears it. For example, 青色申告書|所得税申告書 resolves to 所得税申告書, while
            // 青色申告書 alone stays as is. Only the first matching rule applies, and any other
            // combination is returned unchanged.
            if ((view & BOOT_MODULE.青色申告書) != 0 && view != BOOT_MODULE.青色申告書)
                return view ^ BOOT_MODULE.青色申告書;
            if ((view & BOOT_MODULE.青色申告書_農業所得用) != 0 && view != BOOT_MODULE.青色申告書_農業所得用)
                return view ^ BOOT_MODULE.青色申告書_農業所得用;
            if ((view & BOOT_MODULE.収支内訳書) != 0 && view != BOOT_MODULE.収支内訳書)
                return view ^ BOOT_MODULE.収支内訳書;
            
            return view;
        }

        /// <summary>
        /// 引数の画面名から前面画面の識別子を返す
        /// </summary>
        /// <param name="viewName"></param>
        /// <returns></returns>
        public static BOOT_MODULE GetFrontView(string viewName)
        {
            return BOOT_MODULEExtention.ParseViewName(0, viewName);
        }

        public static BOOT_MODULE 帳票名Toエラー帳票ID(string 帳票名)
        {
            // Names are matched exactly against the resource strings. Any other name, including
            // null, reaches the throw at the end.
            if (帳票名 == Obtato.Kaikei.Shotoku.Contract.Properties.Resources.帳票名_収支内訳書_一般用)
            {
                return BOOT_MODULE.収支内訳書;
            }

            if (帳票名 == Obtato.Kaikei.Shotoku.Contract.Properties.Resources.帳票名_収支内訳書_不動産所得用)
            {
                return BOOT_MODULE.収支内訳書_不動産所得用;
            }

            if (帳票名 == Obtato.Kaikei.Shotoku.Contract.Properties.Resources.帳票名_所得税申告書B)
            {
                return BOOT_MODULE.所得税申告書;
            }

            if (帳票名 == Obtato.Kaikei.Shotoku.Contract.Properties.Resources.帳票名_青色決算申告書_一般用)
            {
                return BOOT_MODULE.青色申告書;
            }

            if (帳票名 == Obtato.Kaikei.Shotoku.Contract.Properties.Resources.帳票名_青色決算申告書_農業所得用)
            {
                return BOOT_MODULE.青色申告書_農業所得用;
            }

            if (帳票名 == Obtato.Kaikei.Shotoku.Contract.Properties.Resources.帳票名_青色決算申告書_不動産所得用)
            {
                return BOOT_MODULE.青色申告書_不動産所得用;
            }

            throw new ArgumentOutOfRangeException("帳票名が未定義です");
        }

        public static BOOT_MODULE RemoveFlagIfSet(BOOT_MODULE target, BOOT_MODULE value)
        {
            return (BOOT_MODULE)RemoveFlagIfSet((uint)target, (uint)value);
        }

        public static ERR_PAGE RemoveFlagIfSet(ERR_PAGE target, ERR_PAGE value)
        {
            return (ERR_PAGE)RemoveFlagIfSet((uint)target, (uint)value);
        }

        public static 確定B共通エラー項目 RemoveFlagIfSet(確定B共通エラー項目 target, 確定B共通エラー項目 value)
        {
            return (確定B共通エラー項目)RemoveFlagIfSet((uint)target, (uint)value);
        }

        /// <summary>
        /// Removes value's bits when they overlap target. For a single-flag value, target 0b0110
        /// with value 0b0100 gives 0b0010, while value 0b0001 leaves 0b0110 unchanged. The enum
        /// overloads above route through this method via uint casts.
        /// </summary>
        public static uint RemoveFlagIfSet(uint target, uint value)
        {
            uint ret = target;
            if ((ret & value) != 0)
            {
                ret ^= value;
            }
            return ret;
        }
    }
    /// <summary>
    /// Accumulates the forms that had print errors as a BOOT_MODULE flag set, and renders the
    /// stored forms that pass 出力フィルター as names and as a message.
    /// </summary>
    public class 帳票エラー情報 : I帳票エラー情報
    {
        /// <summary>
        /// Starts as the enum's zero value, meaning no forms; only Set and Remove change it.
        /// </summary>
        public BOOT_MODULE エラー帳票情報 { get; private set; }
        public BOOT_MODULE 出力フィルター { get; set; }

        public 帳票エラー情報()
        {
            // Narrowing the filter changes which stored forms エラー発生帳票名 reports, without changing
            // the stored set.
            出力フィルター = BOOT_MODULE.MAX;
        }

        public void Set(string 帳票名)
        {
            // An unknown name throws here, before the stored flags are touched.
            BOOT_MODULE 帳票ID = お知らせ項目.帳票名Toエラー帳票ID(帳票名);
            エラー帳票情報 |= 帳票ID;
        }

        public void Remove(string 帳票名)
        {
            BOOT_MODULE 帳票ID = お知らせ項目.帳票名Toエラー帳票ID(帳票名);
            // Removing a form that was never set leaves the set unchanged.
            エラー帳票情報 = お知らせ項目.RemoveFlagIfSet(エラー帳票情報, 帳票ID);
        }

        public string 印刷エラーメッセージ
        {
            get
            {
                if (エラー発生帳票名.Count == 0)
                {
                    return string.Empty;
                }
                string 帳票名行 = string.Empty;
                foreach (string エラー発生帳票名 in エラー発生帳票名)
                {
                    // Names are concatenated with no separator before being placed into the
                    // MSG_0602 template.
                    帳票名行 += エラー発生帳票名;
                }

                return String.Format(Obtato.Kaikei.Shotoku.Contract.Properties.Resources.MSG_0602, 帳票名行);
            }
        }

        public List<string> エラー発生帳票名
        {
            get
            {
                List<string> 帳票名一覧 = new List<string>();
                // Each form present in both the stored set and the filter contributes its resource
                // name. The order is always this fixed one, whatever order Set was called in, and
                // the list is rebuilt on every get.
                if (((エラー帳票情報 & 出力フィルター) & BOOT_MODULE.青色申告書) != 0)
                {
                    帳票名一覧.Add(Obtato.Kaikei.Shotoku.Contract.Properties.Resources.帳票名_青色決算申告書_一般用);
                }
                if (((エラー帳票情報 & 出力フィルター) & BOOT_MODULE.青色申告書_農業所得用) != 0)
                {
                    帳票名一覧.Add(Obtato.Kaikei.Shotoku.Contract.Properties.Resources.帳票名_青色決算申告書_農業所得用);
                }
                if (((エラー帳票情報 & 出力フィルター) & BOOT_MODULE.青色申告書_不動産所得用) != 0)
                {
                    帳票名一覧.Add(Obtato.Kaikei.Shotoku.Contract.Properties.Resources.帳票名_青色決算申告書_不動産所得用);
                }
                if (((エラー帳票情報 & 出力フィルター) & BOOT_MODULE.収支内訳書) != 0)
                {
                    帳票名一覧.Add(Obtato.Kaikei.Shotoku.Contract.Properties.Resources.帳票名_収支内訳書_一般用);
                }
                if (((エラー帳票情報 & 出力フィルター) & BOOT_MODULE.収支内訳書_不動産所得用) != 0)
                {
                    帳票名一覧.Add(Obtato.Kaikei.Shotoku.Contract.Properties.Resources.帳票名_収支内訳書_不動産所得用);
                }
                if (((エラー帳票情報 & 出力フィルター) & BOOT_MODULE.所得税申告書) != 0)
                {
                    帳票名一覧.Add(Obtato.Kaikei.Shotoku.Contract.Properties.Resources.帳票名_所得税申告書B);
                }
                return 帳票名一覧;
            }
        }
    }

    /// <summary>
    /// お知らせのハイパーリンク情報のまとめ
    /// </summary>
    public class お知らせリンク
    {
        /// <summary>
        /// A mutable link target compared by value over all six fields. お知らせリンク relies on this
        /// through List.Contains, which uses IEquatable&lt;LinkItem&gt;.Equals.
        /// </summary>
        public class LinkItem : IEquatable<LinkItem>
        {
            public BOOT_MODULE 帳票; // 対象の帳票
            public ERR_PAGE page; // ページ番号
            public string name; // リンク先の項目名
            public string checkInfo; // 表示条件
            public int index; // リンクを表示する順番
            public string additionalLinkText;    // リンクテキストに付加する文言

            public bool Equals(LinkItem other)
            {
                if (帳票 != other.帳票
                    || page != other.page
                    || name != other.name
                    || checkInfo != other.checkInfo
                    || index != other.index
                    || additionalLinkText != other.additionalLinkText
                )
                {
                    return false;
                }

                return true;
            }

            public LinkItem()
            {
                帳票 = 0;
                page = ERR_PAGE.NONE;
                name = String.Empty;
                checkInfo = string.Empty;
                index = 0;
                // A new item has null additional text while its other strings are empty; in
                // Equals, null and empty compare unequal.
                additionalLinkText = null;
            }

            /// <summary>
            /// Every field is a value type or an immutable string, so this field-by-field copy is
            /// independent of the source.
            /// </summary>
            public LinkItem(LinkItem item)
            {
                帳票 = item.帳票;
                page = item.page;
                name = item.name;
                checkInfo = item.checkInfo;
                index = item.index;
                additionalLinkText = item.additionalLinkText;
            }
        }

        /// <summary>
        /// リンクリスト
        /// </summary>
        private List<LinkItem> _items = null;
        /// <summary>
        /// Returns the live list, so callers that modify it bypass Add's duplicate check.
        /// </summary>
        public List<LinkItem> items
        {
            get { return this._items; }
        }

        public お知らせリンク()
        {
            _items = new List<LinkItem>();
        }

        public お知らせリンク(お知らせリンク src)
        {
            // コピーコンストラクタ
            _items = new List<LinkItem>();
            // Copying goes through Add, so duplicates in the source collapse and each item is
            // copied.
            this.Add(src);
        }

        /// <summary>
        /// LinkItemの追加
        /// </summary>
        /// <param name="addItem"></param>
        public void Add(LinkItem addItem)
        {
            // 追加対象と重複する場合は追加しない
            if (!this._items.Contains(addItem))
            {
                // A copy is stored, so later changes to the caller's public fields do not alter
                // this list.
                this._items.Add(new LinkItem(addItem));
            }
        }

        /// <summary>
        /// LinkItemの追加
        /// </summary>
        /// <param name="addItems"></param>
        public void Add(IEnumerable<LinkItem> addItems)
        {
            // Items are added in input order; a later duplicate of an earlier item is skipped.
            foreach (var itm in addItems)
            {
                this.Add(itm);
            }
        }

        public void Add(お知らせリンク links)
        {
            this.Add(links.items);
        }

        public void Filter(BOOT_MODULE 除外帳票)
        {
            // Keeps only the items whose form shares at least one bit with the argument. With
            // 青色申告書, an item for 青色申告書|所得税申告書 stays and an item for 収支内訳書 is removed.
            this._items.RemoveAll(m => (m.帳票 & 除外帳票) == BOOT_MODULE.NONE);
        }

        public void RemoveAll(BOOT_MODULE 帳票)
        {
            // Unlike Filter, this matches 帳票 exactly, so an item whose flags include 帳票 among
            // others is kept.
            this._items.RemoveAll(m => m.帳票 == 帳票);
        }

        public bool IsEquals(お知らせリンク links)
        {
            // The comparison is positional: counts must match and items must be pairwise equal in
            // the same order.
            if (this._items.Count != links._items.Count)
            {
                return false;
            }

            for (int i = 0; i < this._items.Count; i++)
            {
                if (!this._items[i].Equals(links._items[i]))
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// Holds a link text and action name tied to a message ID; in this constructor, only B203 gets
    /// a non-empty pair.
    /// </summary>
    public class 会計本体リンク
    {
        public string LinkString { get; private set; }

        public string ActionName { get; private set; }

        public override int GetHashCode()
        {
            // The hash combines exactly the two strings that == compares, so instances that are
            // equal under == hash alike.
            return LinkString.GetHashCode() ^ ActionName.GetHashCode();
        }

        public 会計本体リンク(お知らせメッセージID id)
        {
            switch (id)
            {
                case お知らせメッセージID.B203:
                    this.LinkString = Obtato.Kaikei.Shotoku.Contract.Properties.Resources.会計本体リンク_固定資産一覧;
                    this.ActionName = Obtato.Kaikei.Shotoku.Contract.Properties.Resources.会計画面識別子_Dummy;
                    break;
                default:
                    // Every other ID gets empty strings, which IsEmpty reports as empty.
                    this.LinkString = String.Empty;
                    this.ActionName = String.Empty;
                    break;
            }
        }

        public override bool Equals(object other)
        {
            // as yields null for any other type, and == treats a null operand as unequal.
            if (this == other as 会計本体リンク)
            {
                return true;
            }

            return false;
        }

        public static bool operator ==(会計本体リンク a, 会計本体リンク b)
        {
            // 比較処理では、アクション名称と画面名称だけチェックする

            if ((object)a == null || (object)b == null)
            {
                // A null operand returns false, even when both operands are null, so x == null is
                // false here for every x.
                return false;
            }
            return (a.LinkString == b.LinkString) && (a.ActionName == b.ActionName);
        }

        public static bool operator !=(会計本体リンク a, 会計本体リンク b)
        {
            return !(a == b);
        }

        public override string ToString()
        {
            return base.ToString();
        }

        public bool IsEmpty()
        {
            // True if either string is null or empty, not only when both are.
            return string.IsNullOrEmpty(this.ActionName) || string.IsNullOrEmpty(this.LinkString);
        }

        /// <summary>
        /// お知らせメッセージ表示ボックスのメッセージプロパティ（MessageString）から、お知らせメッセージの番号（Bxxx）を取得する
        /// </summary>
        /// <param name="message">お知らせメッセージ表示ボックスのMessageString</param>
        /// <returns>お知らせメッセージ番号</returns>
        static public お知らせメッセージID GetMessageId(string message)
        {
            if (String.IsNullOrEmpty(message))
            {
                return お知らせメッセージID.None;
            }
            // Takes the text before the first ASCII or full-width colon; for example, "B203：..."
            // yields "B203". Leading colons are skipped because empty tokens are removed.
            string no = message.Split(new string[] { ":", "：" }, StringSplitOptions.RemoveEmptyEntries)[0];
            try
            {
                // Enum.Parse also accepts a numeric token. A token that is neither a member name
                // nor a number throws, and the catch maps that to None.
                return (お知らせメッセージID)(Enum.Parse(typeof(お知らせメッセージID), no));
            }
            catch
            {
                return お知らせメッセージID.None;
            }
        }
    }
}
