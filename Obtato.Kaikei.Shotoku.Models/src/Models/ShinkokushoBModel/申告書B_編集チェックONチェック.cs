/*
 * Decides whether any edit-check flag is switched on across the pages of the 申告書B form set and its
 * attachments, and builds a per-page status string of '1' and '0' characters for each page where a
 * flag was found. IsCheckON runs one check method per page and one per sliding board. Each page
 * check passes that page's data objects to is編集チェックON, which reads their public bool properties by
 * reflection. It first collects the names hidden by display or control flags into an exclusion
 * list, then records every remaining true flag whose name ends in "_編集" or "_編集チェック". Recorded
 * names become positions in that page's checkName row, so the order of the ページ名 members, the rows
 * of checkName and the page arithmetic in IsCheckON must stay aligned.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Obtato.Kaikei.Shotoku.Data;
using Obtato.Kaikei.Shotoku.Contract;
using System.Reflection;

namespace Obtato.Kaikei.Shotoku.Models.ShinkokushoBModel
{
    /// <summary>
    /// 申告書B編集チェックONチェック
    /// </summary>
    public class 申告書B_編集チェックONチェック
    {
        /// <summary>
        /// 「ページ名」
        /// </summary>
        public enum ページ名
        {
            /// <summary>
            /// \第一表
            /// </summary>
            第一表,
            /// <summary>
            /// \第二表
            /// </summary>
            第二表,
            /// <summary>
            /// \第三表
            /// </summary>
            第三表,
            /// <summary>
            /// \第四表_1
            /// </summary>
            第四表_1,
            /// <summary>
            /// \第四表_2
            /// </summary>
            第四表_2,
            /// <summary>
            /// \株式等に係る譲渡所得等の金額の計算明細書_1
            /// </summary>
            株式等に係る譲渡所得等の金額の計算明細書_1,
            /// <summary>
            /// \株式等に係る譲渡所得等の金額の計算明細書_2
            /// </summary>
            株式等に係る譲渡所得等の金額の計算明細書_2,
            /// <summary>
            /// \申告書付表_1
            /// </summary>
            申告書付表_1,
            /// <summary>
            /// \申告書付表_2
            /// </summary>
            申告書付表_2,
            /// <summary>
            /// \譲渡所得の内訳書_1
            /// </summary>
            譲渡所得の内訳書_1,
            /// <summary>
            /// \譲渡所得の内訳書_2
            /// </summary>
            譲渡所得の内訳書_2,
            /// <summary>
            /// \譲渡所得の内訳書_3面_1枚目
            /// </summary>
            譲渡所得の内訳書_3面_1枚目,
            /// <summary>
            /// \譲渡所得の内訳書_3面_2枚目
            /// </summary>
            譲渡所得の内訳書_3面_2枚目,
            /// <summary>
            /// \譲渡所得の内訳書_3面_3枚目
            /// </summary>
            譲渡所得の内訳書_3面_3枚目,
            /// <summary>
            /// \譲渡所得の内訳書_4
            /// </summary>
            譲渡所得の内訳書_4,
            /// <summary>
            /// \譲渡所得の内訳書_5_1
            /// </summary>
            譲渡所得の内訳書_5_1,
            /// <summary>
            /// \譲渡所得の内訳書_5_2
            /// </summary>
            譲渡所得の内訳書_5_2,
            /// <summary>
            /// \申告書付表先物取引
            /// </summary>
            申告書付表先物取引
        }

        /// <summary>
        /// ページ単位のチェック名称リスト
        /// </summary>
        static string[][] checkName = new string[][]
        {
			//第一表
			new string[]
			{
				"平成XX年1月1日の住所_編集",
				"事業_営業等_ア_編集",
				"事業_農業_イ_編集",
				"事業_営業等_01_編集",
				"事業_農業_02_編集",
				"合計_09_編集",
				"課税対象所得金額_26_編集",
				"上の26に対する租税_27_編集",
				"配当控除_28_編集",
				"青色申告特別控除額_編集チェック",
				"平均課税対象金額_50_編集",
				"変動臨時所得金額_区分_編集",
				"変動臨時所得金額_金額_編集",
				不動産所得の金額SB,
				"小計_編集",
				"給与_区分_編集",
				"給与_06_編集",
				"事業_営業等_区分_編集",
				"事業_農業_区分_編集",
				"不動産_区分2_編集",
				"令和6年分特別税額控除_人数_編集",
			},
			//第二表
			new string[]
			{
				"別居の控除対象配偶者_編集チェック",
				事業専従者に関する事項SB,
			},
			//第三表
			new string[]
			{
				"特例適用条文_編集チェック",
				"チ収入金額_分離課税_株式等の譲渡_未公開分_編集チェック",
				"ツ収入金額_分離課税_株式等の譲渡_上場分_編集チェック",
				"所得金額_分離課税_株式等の譲渡_未公開分_編集チェック",
				"所得金額_分離課税_株式等の譲渡_上場分_編集チェック",
				"税金の計算_税額_対応分_73_編集チェック",
				"税金の計算_税額_対応分_74_編集チェック",
				"税金の計算_税額_対応分_75_編集チェック",
				"税金の計算_税額_対応分_76_編集チェック",
				"税金の計算_税額_対応分_77_編集チェック",
				"税金の計算_税額_対応分_78_編集チェック",
				分離課税の譲渡所得金額の計算SB,
				"上場株式等の譲渡所得等_上場株式等の譲渡所得等の源泉徴収税額の合計額_編集チェック",
				分離課税の上場株式等の配当所得金額の計算SB,
				分離課税の先物取引の所得等金額の計算SB,
			},
			//第四表
			new string[]
			{
				"A_経常所得_編集チェック",
				"E_株式等の譲渡_未公開分_A収入金額_編集チェック",
				"E_株式等の譲渡_未公開分_E損失額又は所得金額_編集チェック",
				"E_株式等の譲渡_上場分_A収入金額_編集チェック",
				"E_株式等の譲渡_上場分_E損失額又は所得金額_編集チェック",
				分離課税の譲渡所得金額の計算SB,
				分離課税の上場株式等の配当所得金額の計算SB,
				"上場株式等_源泉徴収税額の合計額_編集チェック",
				分離課税の先物取引の所得等金額の計算SB,
			},
			//第四表　2ページ目
			new string[]
			{
				"青色申告者の損失の金額_編集チェック",
				雑損控除SB,
			},
			//株式等に係る譲渡所得等の金額の計算明細書
			new string[]
			{
				"収入金額_譲渡_未公開分_編集チェック",
				"収入金額_譲渡_上場分_編集チェック",
				"必要経費又は譲渡に要した費用等_取得費_未公開分_編集チェック",
				"必要経費又は譲渡に要した費用等_取得費_上場分_編集チェック",
				"必要経費又は譲渡に要した費用等_譲渡のための委託手数料_未公開分_編集チェック",
				"必要経費又は譲渡に要した費用等_譲渡のための委託手数料_上場分_編集チェック",
				"損失の金額_上場分_編集チェック",
			},
			//株式等に係る譲渡所得等の金額の計算明細書_2(チェックなし)
			new string[]
			{
				""
			},
			//申告書付表
			new string[]
			{
				"株式等に係る譲渡所得等の金額_編集",
				"上場株式等による譲渡損失の計算_編集"
			},
			//申告書付表_2(チェックなし)
			new string[]
			{
				""
			},
			//譲渡所得の内訳書_1(チェックなし)
			new string[]
			{
				""
			},
			//譲渡所得の内訳書_2(チェックなし)
			new string[]
			{
				""
			},
			//譲渡所得の内訳書_面　1枚目
			new string[]
			{
				"償却費相当額の計算_ハ償却費相当額_編集チェック",
				"取得費の計算_取得費_編集",
				"譲渡売却するために支払った費用_譲渡費用_編集",
				"譲渡所得金額の計算_収入金額_編集チェック",
				"譲渡所得金額の計算_必要経費_編集チェック"
			},
			//譲渡所得の内訳書_面　2枚目
			new string[]
			{
				"償却費相当額の計算_ハ償却費相当額_編集チェック",
				"取得費の計算_取得費_編集",
				"譲渡売却するために支払った費用_譲渡費用_編集",
				"譲渡所得金額の計算_収入金額_編集チェック",
				"譲渡所得金額の計算_必要経費_編集チェック"
			},
			//譲渡所得の内訳書_面　3枚目
			new string[]
			{
				"償却費相当額の計算_ハ償却費相当額_編集チェック",
				"取得費の計算_取得費_編集",
				"譲渡売却するために支払った費用_譲渡費用_編集",
				"譲渡所得金額の計算_収入金額_編集チェック",
				"譲渡所得金額の計算_必要経費_編集チェック"
			},
			//譲渡所得の内訳書_4(チェックなし)
			new string[]
			{
				""
			},
			//譲渡所得の内訳書_5_1(チェックなし)
			new string[]
			{
				""
			},
			//譲渡所得の内訳書_5_2(チェックなし)
			new string[]
			{
				""
			},
			//申告書付表_先物取引
			new string[]
			{

					"本年分の先物取引に係る雑所得等の金額_編集チェック"
			}
        };
        /// <summary>
        /// チェックステータスの有効の記号
        /// </summary>
        static char チェックON = '1';
        /// <summary>
        /// チェックステータスの無効の記号
        /// </summary>
        static char チェックOFF = '0';

        /// <summary>
        /// These slide-board names go into checkName and into the per-page info lists. They are
        /// constants, so the checkName rows hold these names even though checkName is declared
        /// above them, and GetIndex matches these entries.
        /// </summary>
        const string 不動産所得の金額SB = "不動産所得の金額スライディングボード";
        /// <summary>
        /// Each of these names must appear in the checkName row of every page that IsCheckON adds
        /// it to, or it maps to index -1 and is dropped. For example, 雑損控除SB is added to the second
        /// 第四表 list and sits at index 1 of the 第四表 2ページ目 row.
        /// </summary>
        const string 雑損控除SB = "雑損控除スライディングボード";
        const string 分離課税の譲渡所得金額の計算SB = "分離課税の譲渡所得金額の計算スライディングボード";
        const string 分離課税の上場株式等の配当所得金額の計算SB = "分離課税の上場株式等の配当所得金額の計算スライディングボード";
        const string 事業専従者に関する事項SB = "事業専従者に関する事項スライディングボード";
        const string 分離課税の先物取引の所得等金額の計算SB = "分離課税の先物取引の所得等金額の計算スライディングボード";
        /// <summary>
        /// 指定したページ名に対応するリンク情報を取得する
        /// </summary>
        /// <param name="checkOnPage"></param>
        /// <param name="linkItem"></param>
        public static void GetLinkItemInfo(申告書B_編集チェックONチェック.ページ名 checkOnPage, ref お知らせリンク.LinkItem linkItem)
        {
            // Fills the module, the page within that module and the display name. Attachment forms
            // reuse ERR_PAGE values such as 第一表 to mean the first page of their own module, so the
            // same ERR_PAGE value appears under different 帳票 values.
            switch (checkOnPage)
            {
                case ページ名.第一表:
                    linkItem.帳票 = BOOT_MODULE.申告書B;
                    linkItem.page = ERR_PAGE.第一表;
                    linkItem.name = Properties.Resources.発生場所_第一表;
                    break;
                case ページ名.第二表:
                    linkItem.帳票 = BOOT_MODULE.申告書B;
                    linkItem.page = ERR_PAGE.第二表;
                    linkItem.name = Properties.Resources.発生場所_第二表;
                    break;
                case ページ名.第三表:
                    linkItem.帳票 = BOOT_MODULE.申告書B;
                    linkItem.page = ERR_PAGE.第三表;
                    linkItem.name = Properties.Resources.発生場所_第三表;
                    break;
                case ページ名.第四表_1:
                    linkItem.帳票 = BOOT_MODULE.申告書B;
                    linkItem.page = ERR_PAGE.第四表_1;
                    linkItem.name = Properties.Resources.発生場所_第四表_1;
                    break;
                case ページ名.第四表_2:
                    linkItem.帳票 = BOOT_MODULE.申告書B;
                    linkItem.page = ERR_PAGE.第四表_2;
                    linkItem.name = Properties.Resources.発生場所_第四表_2;
                    break;
                case ページ名.株式等に係る譲渡所得等の金額の計算明細書_1:
                    linkItem.帳票 = BOOT_MODULE.申告書B別表3;
                    linkItem.page = ERR_PAGE.第一表;
                    linkItem.name = Properties.Resources.発生場所_付表1_1;
                    break;
                case ページ名.株式等に係る譲渡所得等の金額の計算明細書_2:
                    linkItem.帳票 = BOOT_MODULE.申告書B別表3;
                    linkItem.page = ERR_PAGE.第二表;
                    linkItem.name = Properties.Resources.発生場所_付表1_2;
                    break;
                case ページ名.申告書付表_1:
                    linkItem.帳票 = BOOT_MODULE.申告書B付表;
                    linkItem.page = ERR_PAGE.第一表;
                    linkItem.name = Properties.Resources.発生場所_付表2_1;
                    break;
                case ページ名.申告書付表_2:
                    linkItem.帳票 = BOOT_MODULE.申告書B付表;
                    linkItem.page = ERR_PAGE.第二表;
                    linkItem.name = Properties.Resources.発生場所_付表2_2;
                    break;
                case ページ名.譲渡所得の内訳書_1:
                    linkItem.帳票 = BOOT_MODULE.申告書B別表;
                    linkItem.page = ERR_PAGE.第一表;
                    linkItem.name = Properties.Resources.発生場所_付表3_1;
                    break;
                case ページ名.譲渡所得の内訳書_2:
                    linkItem.帳票 = BOOT_MODULE.申告書B別表;
                    linkItem.page = ERR_PAGE.第二表;
                    linkItem.name = Properties.Resources.発生場所_付表3_2;
                    break;
                case ページ名.譲渡所得の内訳書_3面_1枚目:
                    linkItem.帳票 = BOOT_MODULE.申告書B別表;
                    linkItem.page = ERR_PAGE.第三表;
                    linkItem.name = Properties.Resources.発生場所_付表3_3;
                    linkItem.index = 0;
                    // Index 0 selects the first sheet of the shared 3面 page. The sheet label goes
                    // right after the first full-width colon, so a name "A：B" becomes "A：1枚目：B".
                    // If there is no colon, IndexOf returns -1, the insert position is 0, and the
                    // label becomes a prefix.
                    linkItem.additionalLinkText = linkItem.name.Insert(linkItem.name.IndexOf("：") + 1, "1枚目：");
                    break;
                case ページ名.譲渡所得の内訳書_3面_2枚目:
                    linkItem.帳票 = BOOT_MODULE.申告書B別表;
                    linkItem.page = ERR_PAGE.第三表;
                    linkItem.name = Properties.Resources.発生場所_付表3_3;
                    linkItem.index = 1;
                    linkItem.additionalLinkText = linkItem.name.Insert(linkItem.name.IndexOf("：") + 1, "2枚目：");
                    break;
                case ページ名.譲渡所得の内訳書_3面_3枚目:
                    linkItem.帳票 = BOOT_MODULE.申告書B別表;
                    linkItem.page = ERR_PAGE.第三表;
                    linkItem.name = Properties.Resources.発生場所_付表3_3;
                    linkItem.index = 2;
                    linkItem.additionalLinkText = linkItem.name.Insert(linkItem.name.IndexOf("：") + 1, "3枚目：");
                    break;
                case ページ名.譲渡所得の内訳書_4:
                    linkItem.帳票 = BOOT_MODULE.申告書B別表;
                    linkItem.page = ERR_PAGE.第四表;
                    linkItem.name = Properties.Resources.発生場所_付表3_4;
                    break;
                case ページ名.譲渡所得の内訳書_5_1:
                    linkItem.帳票 = BOOT_MODULE.申告書B別表;
                    linkItem.page = ERR_PAGE.第五表_1;
                    linkItem.name = Properties.Resources.発生場所_付表3_5_1;
                    break;
                case ページ名.譲渡所得の内訳書_5_2:
                    linkItem.帳票 = BOOT_MODULE.申告書B別表;
                    linkItem.page = ERR_PAGE.第五表_2;
                    linkItem.name = Properties.Resources.発生場所_付表3_5_2;
                    break;
                case ページ名.申告書付表先物取引:
                    linkItem.帳票 = BOOT_MODULE.申告書B別表付表;
                    linkItem.page = ERR_PAGE.第一表;
                    linkItem.name = Properties.Resources.発生場所_付表4;
                    break;
                default:
                    // Reached only by a value outside the listed members, such as an integer cast
                    // to ページ名.
                    throw new ArgumentOutOfRangeException("未定義のページ");

            }
        }

        /// <summary>
        /// チェック名称から上記配列のインデックスを取得する
        /// </summary>
        /// <param name="page"></param>
        /// <param name="checkItem"></param>
        /// <returns></returns>
        static int GetIndex(申告書B_編集チェックONチェック.ページ名 page, string checkItem)
        {
            // The page's enum value is used directly as the row index, so checkName must keep one
            // row per ページ名 member, in enum order (18 rows). A value outside 0 to 17 throws
            // IndexOutOfRangeException.
            var checkTarget = checkName[(int)page];
            for (int i = 0; i < checkTarget.Length; i++)
            {
                // Ordinal string equality. The first matching position wins, which matters only if
                // a row repeated a name.
                if (checkTarget[i] == checkItem)
                {
                    return i;
                }
            }
            // Signals a flag name that is not listed for this page. GetCheckStatusString skips
            // such names, so they never affect the status string or the overall result.
            return -1;
        }

        /// <summary>
        /// 対象ページのチェック項目数
        /// </summary>
        /// <param name="page"></param>
        /// <returns></returns>
        static int GetNumCheckName(申告書B_編集チェックONチェック.ページ名 page)
        {
            // Rows for pages without checks hold a single empty string, so their length is 1 and
            // their status string is one character long.
            return checkName[(int)page].Length;
        }

        /// <summary>
        /// チェックステータスの文字列を生成する
        /// </summary>
        /// <param name="status"></param>
        /// <returns></returns>
        static string GetStatusString(IEnumerable<bool> status)
        {
            // Builds one character per entry in input order. For example, {false, true} gives
            // "01".
            var result = string.Empty;
            foreach (var item in status)
            {
                result += (item ? チェックON : チェックOFF);
            }
            return result;
        }

        /// <summary>
        /// 対象ページのチェックID一覧からチェック情報文字列を生成する
        /// </summary>
        /// <param name="page"></param>
        /// <param name="checkOnInfo"></param>
        /// <returns></returns>
        static string GetCheckStatusString(申告書B_編集チェックONチェック.ページ名 page, IList<string> checkOnInfo)
        {
            // The array length equals the row length, so each page's status string has a fixed
            // width. For 第一表 that is 21 characters, and position i always refers to checkName row
            // entry i.
            var status = new bool[GetNumCheckName(page)];
            foreach (var item in checkOnInfo)
            {
                var index = GetIndex(page, item);
                // Skips -1 for unknown names. A name recorded twice (several objects can expose
                // the same property) sets the same slot again, so duplicates are harmless.
                if (0 <= index && index < status.Length)
                {
                    status[index] = true;
                }
            }
            // Example: for 第二表 with info containing only 事業専従者に関する事項SB, index 1 is set and the
            // result is "01".
            return GetStatusString(status);
        }

        /// <summary>
        /// 申告書BのSTMLデータを見て、編集チェックがONの項目が１つでもあればTrueを返す
        /// </summary>
        /// <param name="申告書B"></param>
        /// <param name="otherData"></param>
        public static bool IsCheckON(申告書B_V2_0 申告書B, 外部データ_Model_Base otherData, IDictionary<ページ名, string> チェック情報)
        {
            // Captured and set by the check and checkArray lambdas below, so it becomes true as
            // soon as any page string contains a '1'.
            bool isCheckON = false;

            // Each list collects the recorded flag names for one page. Array-valued lists hold
            // consecutive pages that checkArray later maps with page + i.
            var 第一表_info = new List<string>(); // 第一表
            var 第二表_info = new List<string>();
            var 第三表_info = new List<string>();
            var 第四表_info = new List<string>[] {
				new List<string>(),//１ページ目
				new List<string>(),//２ページ目
			};
            var 株式譲渡と配当所得の計算明細書_info = new List<string>[] {
				new List<string>(),//１ページ目
				new List<string>(),//２ページ目
			};
            var 確定申告書付表_info = new List<string>[] {
				new List<string>(),//１ページ目
				new List<string>(),//２ページ目
			};
            // Seven lists, matching the enum from 譲渡所得の内訳書_1 through 譲渡所得の内訳書_5_1 in order. Index
            // 2 to 4 are the three sheets of the 3面 page.
            var 譲渡所得の内訳書_info = new List<string>[] {
				new List<string>(),//　土地建物用１ページ目１枚目
				new List<string>(),//　土地建物用２ページ目１枚目(必要経費の計算)
				new List<string>(),//　土地建物用３ページ目１枚目
				new List<string>(),//　土地建物用３ページ目２枚目
				new List<string>(),//　土地建物用３ページ目３枚目
				new List<string>(),//　土地建物用４ページ目１枚目
				new List<string>(),//　土地建物用(５−(１))ページ目１枚目
			};

            var 確定申告書付表先物取引_info = new List<string>[] {
                new List<string>(),//１ページ目
            };

            // The boolean results of these calls are not used. Only the names they add to the
            // lists reach チェック情報. Page checks for forms that are not selected return early and
            // leave their lists empty.
            第一表_編集チェック(申告書B, otherData, 第一表_info);
            第二表_編集チェック(申告書B, otherData, 第二表_info);
            第三表_編集チェック(申告書B, otherData, 第三表_info);
            第四表_編集チェック(申告書B, otherData, 第四表_info);
            計算明細書_編集チェック(申告書B, otherData, 株式譲渡と配当所得の計算明細書_info);
            確定申告書付表_編集チェック(申告書B, otherData, 確定申告書付表_info);
            譲渡所得の内訳書_編集チェック(申告書B, otherData, 譲渡所得の内訳書_info);
            確定申告書付表_先物取引に係る繰越損失用_編集チェック(申告書B, otherData, 確定申告書付表先物取引_info);

            // Sliding-board checks report the whole board as one name appended to the page list.
            // 不動産所得の金額SB is entry 13 of the 第一表 row, so a true result sets position 13 of that
            // page's 21-character string.
            if (不動産所得の金額SB_編集チェック(申告書B, otherData))
            {
                第一表_info.Add(不動産所得の金額SB);
            }
            if (雑損控除SB_編集チェック(申告書B, otherData))
            {
                第四表_info[1].Add(雑損控除SB);
            }
            // The board's name is added only to the pages that are selected for output. It is
            // entry 11 of the 第三表 row and entry 5 of the 第四表 row.
            if (分離課税の譲渡所得金額の計算SB_編集チェック(申告書B, otherData))
            {
                if (otherData.帳票選択.第三表)
                {
                    第三表_info.Add(分離課税の譲渡所得金額の計算SB);
                }
                if (otherData.帳票選択.第四表)
                {
                    第四表_info[0].Add(分離課税の譲渡所得金額の計算SB);
                }
            }
            // 分離課税の上場株式等の配当所得金額の計算SB is entry 13 of the 第三表 row and entry 6 of the 第四表 row.
            if (分離課税の上場株式等の配当所得金額の計算SB_編集チェック(申告書B, otherData))
            {
                if (otherData.帳票選択.第三表)
                {
                    第三表_info.Add(分離課税の上場株式等の配当所得金額の計算SB);
                }
                if (otherData.帳票選択.第四表)
                {
                    第四表_info[0].Add(分離課税の上場株式等の配当所得金額の計算SB);
                }
            }
            // Added to 第二表 without checking the form selection. It is entry 1 of the 第二表 row.
            if (事業専従者に関する事項SB_編集チェック(申告書B, otherData))
            {
                第二表_info.Add(事業専従者に関する事項SB);
            }
            // 分離課税の先物取引の所得等金額の計算SB is entry 14 of the 第三表 row and entry 8 of the 第四表 row.
            if (分離課税の先物取引の所得等金額の計算SB_編集チェック(申告書B, otherData))
            {
                if (otherData.帳票選択.第三表)
                {
                    第三表_info.Add(分離課税の先物取引の所得等金額の計算SB);
                }
                if (otherData.帳票選択.第四表)
                {
                    第四表_info[0].Add(分離課税の先物取引の所得等金額の計算SB);
                }
            }

            // A page with an empty list gets no entry in チェック情報. A page whose names all miss the
            // row still gets an all-'0' entry but does not set the result.
            Action<ページ名, IList<string>> check = (page, info) =>
            {
                if (info.Count > 0)
                {
                    var status = GetCheckStatusString(page, info);
                    チェック情報.Add(page, status);
                    if (status.IndexOf(チェックON) >= 0)
                    {
                        isCheckON = true;
                    }
                }
            };
            // page + i uses enum arithmetic, so list i is reported under the member i places after
            // the starting page. For example, 譲渡所得の内訳書_1 + 2 is 譲渡所得の内訳書_3面_1枚目, and + 6 is
            // 譲渡所得の内訳書_5_1.
            Action<ページ名, IList<string>[]> checkArray = (page, info) =>
            {
                for (int i = 0; i < info.Length; i++)
                {
                    if (info[i].Count > 0)
                    {
                        // Each shifted page uses its own checkName row. For example, 第四表_1 + 1
                        // reads the 第四表 2ページ目 row.
                        var status = GetCheckStatusString(page + i, info[i]);
                        チェック情報.Add(page + i, status);
                        if (status.IndexOf(チェックON) >= 0)
                        {
                            isCheckON = true;
                        }
                    }
                }
            };

            // The dictionary is emptied right before filling, after all page checks have run, so
            // anything the caller left in it is discarded. Each page key is added at most once per
            // call, because each page appears in only one check or checkArray call.
            チェック情報.Clear();
            check(ページ名.第一表, 第一表_info);
            check(ページ名.第二表, 第二表_info);
            check(ページ名.第三表, 第三表_info);
            checkArray(ページ名.第四表_1, 第四表_info);
            checkArray(ページ名.株式等に係る譲渡所得等の金額の計算明細書_1, 株式譲渡と配当所得の計算明細書_info);
            checkArray(ページ名.申告書付表_1, 確定申告書付表_info);
            checkArray(ページ名.譲渡所得の内訳書_1, 譲渡所得の内訳書_info);
            checkArray(ページ名.申告書付表先物取引, 確定申告書付表先物取引_info);
            // True only if at least one page string contains a '1', meaning a recorded flag that
            // is also listed in that page's checkName row.
            return isCheckON;
        }

        /// <summary>
        /// ページごとの第一表のチェック処理
        /// </summary>
        /// <param name="申告書B"></param>
        /// <param name="otherData"></param>
        /// <returns></returns>
        static bool 第一表_編集チェック(申告書B_V2_0 申告書B, 外部データ_Model_Base otherData, IList<string> checkOnName)
        {
            // Read once, because the selection controls several of the exclusions below.
            Obtato.Kaikei.Shotoku.Data.申告設定.帳票選択 帳票選択 = otherData.帳票選択;

            // チェック対象
            object[] check = {
				申告書B.Page1,
				申告書B.Page1.収入金額等,
				申告書B.Page1.所得金額,
				申告書B.Page1.差引金額,
				申告書B.Page1.税金の計算,
				申告書B.Page1.その他,
				申告書B.Page1.延納の届出,
			};
            // Names are seeded here before reflection runs. is編集チェックON then adds the names hidden
            // by display flags to this same list, and every name in it is ignored even when its
            // edit flag is true.
            List<string> outList = new List<string>();

            // 事業営業等金額の非表示処理

            if (otherData.科目体系 != 申告書B科目体系.一般)
            {
                // For any 科目体系 other than 一般, the business (営業等) amount flags do not count.
                outList.Add("事業_営業等_ア_編集");
                outList.Add("事業_営業等_01_編集");
                outList.Add("事業_営業等_区分_編集");
            }

            // 事業農業金額の非表示処理

            if (otherData.科目体系 != 申告書B科目体系.農業)
            {
                // For any 科目体系 other than 農業, the farming amount flags do not count.
                outList.Add("事業_農業_イ_編集");
                outList.Add("事業_農業_02_編集");
                outList.Add("事業_農業_区分_編集");
            }

            // 不動産所得金額の非表示処理(所得金額及び収入金額が科目からデータ取得される)

            if (!申告書B.不動産科目使用)
            {
                // Without real-estate 科目 in use, the real-estate classification flag on this page
                // does not count.
                outList.Add("不動産_区分2_編集");
            }

            // 総合譲渡・一時の金額の非表示処理(所得金額調整控除額が科目からデータ取得される)
            if (帳票選択.第四表)
            {
                // "総合譲渡_一時_08_編集" is not in the 第一表 row, so excluding it only keeps it out of the
                // recorded list. "合計_09_編集" is entry 5 of the row.
                outList.Add("総合譲渡_一時_08_編集");
                outList.Add("合計_09_編集");
            }

            // 課税所得金額26の非表示処理

            if (帳票選択.第三表 || 帳票選択.第四表)
            {
                // If either 第三表 or 第四表 is selected, the taxable income flag 26 is excluded.
                outList.Add("課税対象所得金額_26_編集");
            }

            // 青色特別控除額の非表示処理

            if (otherData.申告区分 != 申告書B申告区分.青申)
            {
                // The blue-return special deduction flag counts only when the filing type is 青申.
                outList.Add("青色申告特別控除額_編集チェック");
            }

            // The seven objects share one exclusion list. A display flag that is false on an
            // earlier object also hides a same-named edit flag on later objects.
            return is編集チェックON(check, outList, checkOnName);
        }

        /// <summary>
        /// ページごとの第二表のチェック処理
        /// </summary>
        /// <param name="申告書B"></param>
        /// <param name="otherData"></param>
        /// <returns></returns>
        static bool 第二表_編集チェック(申告書B_V2_0 申告書B, 外部データ_Model_Base otherData, IList<string> checkOnName)
        {
            // チェック対象
            object[] check = {
				申告書B.Page2Main,
			};
            // Nothing is excluded up front, so only display or control flags that are false on
            // Page2Main exclude anything.
            List<string> outList = new List<string>();

            // 既存のチェック処理
            return is編集チェックON(check, outList, checkOnName);
        }


        /// <summary>
        /// ページごとの第三表のチェック処理
        /// </summary>
        /// <param name="申告書B"></param>
        /// <param name="otherData"></param>
        /// <returns></returns>
        static bool 第三表_編集チェック(申告書B_V2_0 申告書B, 外部データ_Model_Base otherData, IList<string> checkOnName)
        {
            // 帳票選択が第三表の表示可能チェックのみ
            if (!otherData.帳票選択.第三表)
            {
                // OFFの場合はリスト生成不要
                return false;
            }

            // チェック対象
            object[] check = {
				申告書B.Shinkoku3,
			};

            // 絞込みのみ
            List<string> outList = new List<string>();

            // 既存のチェック処理
            return is編集チェックON(check, outList, checkOnName);
        }

        /// <summary>
        /// 該当ページ分のチェック処理
        /// </summary>
        /// <param name="申告書B"></param>
        /// <param name="otherData"></param>
        /// <returns></returns>
        static bool 第四表_編集チェック(申告書B_V2_0 申告書B, 外部データ_Model_Base otherData, IList<string>[] checkOnName)
        {
            // 帳票選択が第四表の表示可能チェックのみ
            if (!otherData.帳票選択.第四表)
            {
                // OFFの場合はリスト生成不要
                return false;
            }

            // チェック対象
            object[] check1 = {申告書B.Shinkoku4Page1};
            // The two 第四表 pages are checked separately, so names land in checkOnName[0] and
            // checkOnName[1] and are reported as 第四表_1 and 第四表_2.
            object[] check2 = {申告書B.Shinkoku4Page2};

            // 絞込みのみ
            List<string> outList = new List<string>();

            // 既存のチェック処理
            var result1 = is編集チェックON(check1, outList, checkOnName[0]);
            // This call runs after page 1 with the same exclusion list, so names hidden on page 1
            // are also excluded on page 2, but not the other way round.
            var result2 = is編集チェックON(check2, outList, checkOnName[1]);

            // Both calls run before this OR, so both lists are always filled.
            return result1 || result2;
        }

        /// <summary>
        /// 該当ページ分のチェック処理
        /// </summary>
        /// <param name="data"></param>
        /// <param name="otherData"></param>
        /// <returns></returns>
        static bool 計算明細書_編集チェック(申告書B_V2_0 data, 外部データ_Model_Base otherData, IList<string>[] checkOnName)
        {
            // 帳票選択が株式等に係る譲渡所得等の金額の計算明細書の表示可能チェックのみ
            if (!otherData.帳票選択.株式等に係る譲渡所得等の金額の計算明細書)
            {
                // OFFの場合はリスト生成不要
                return false;
            }

            // チェック対象
            object[] check1 = {data.JotoPage1};
            object[] check2 = {data.JotoPage2};

            // 絞込みのみ
            List<string> outList = new List<string>();

            // 既存のチェック処理
            var result1 = is編集チェックON(check1, outList, checkOnName[0]);
            // Shares the exclusion list with page 1. The 計算明細書_2 row holds only an empty string,
            // so names recorded here never produce a '1'.
            var result2 = is編集チェックON(check2, outList, checkOnName[1]);

            return result1 || result2;
        }

        /// <summary>
        /// 該当ページ分のチェック処理
        /// </summary>
        /// <param name="data"></param>
        /// <param name="otherData"></param>
        /// <returns></returns>
        static bool 確定申告書付表_編集チェック(申告書B_V2_0 data, 外部データ_Model_Base otherData, IList<string>[] checkOnName)
        {
            // 帳票選択が確定申告書付表の表示可能チェックのみ
            if (!otherData.帳票選択.確定申告書付表_上場株式等に係る譲渡損失の損益通算及び繰越控除用)
            {
                // OFFの場合はリスト生成不要
                return false;
            }

            // チェック対象
            object[] check1 = {data.FuhyoPage1};
            object[] check2 = {data.FuhyoPage2};

            // 絞込みのみ
            List<string> outList = new List<string>();

            // 既存のチェック処理
            var result1 = is編集チェックON(check1, outList, checkOnName[0]);
            // Shares the exclusion list with page 1. The 申告書付表_2 row holds only an empty string,
            // so page 2 names never produce a '1'.
            var result2 = is編集チェックON(check2, outList, checkOnName[1]);

            return result1 || result2;
        }


        /// <summary>
        /// 該当ページ分のチェック処理
        /// </summary>
        /// <param name="data"></param>
        /// <param name="otherData"></param>
        /// <returns></returns>
        static bool 譲渡所得の内訳書_編集チェック(申告書B_V2_0 申告書B, 外部データ_Model_Base otherData, IList<string>[] checkOnName)
        {
            // チェック対象
            var otherDataKeisan = otherData.帳票選択;

            // If the land/building form is not selected, every list stays empty and none of these
            // pages gets an entry in チェック情報.
            if (!otherDataKeisan.譲渡所得の内訳書_土地_建物用)
            {
                //何もしない
                return false;
            }


            //PDF出力のためのチェック情報
            var check1 = System.Linq.Enumerable.Range(0, otherDataKeisan.土地建物用作成枚数).Select(i => 申告書B.TochiTate[i].TochiTatePage1).ToArray(); //１ページ目１枚目
            var check2 = System.Linq.Enumerable.Range(0, otherDataKeisan.土地建物用作成枚数).Select(i => 申告書B.TochiTate[i].TochiTatePage2).ToArray(); //２ページ目１枚目

            //３ページ目は３枚目まで存在するので、枚数ごとに要素を生成する。
            var check31 = 譲渡所得の内訳書_3面用チェックリスト生成(申告書B, 0, otherDataKeisan.土地建物用作成枚数)?.ToArray(); //3ページ1枚目
            var check32 = 譲渡所得の内訳書_3面用チェックリスト生成(申告書B, 1, otherDataKeisan.土地建物用作成枚数)?.ToArray(); //3ページ2枚目
            var check33 = 譲渡所得の内訳書_3面用チェックリスト生成(申告書B, 2, otherDataKeisan.土地建物用作成枚数)?.ToArray(); //3ページ3枚目

            // Page 4 uses one object per sheet in one list, like pages 1 and 2.
            var check4 = System.Linq.Enumerable.Range(0, otherDataKeisan.土地建物用作成枚数).Select(i => 申告書B.TochiTate[i].TochiTatePage4).ToArray();//４ページ１枚目

            // Only the first sheet is read, and both halves of page 5 go into list 6, which is
            // reported as 譲渡所得の内訳書_5_1.
            var check51 = new object[] { 申告書B.TochiTate[0].AsV20().TochiTatePage5_1, 申告書B.TochiTate[0].AsV20().TochiTatePage5_2 }; //(５−(１))ページ目１枚目

            // Shared by every call below, in order. A display flag that is false on an earlier
            // page or sheet hides same-named edit flags on every later one.
            var outList = new List<string>();//出力がNGのリスト

            // The rows for 内訳書_1, _2, _4 and _5_1 hold only an empty string, so their names show
            // up as "0" entries. Only the three 3面 sheets can produce a '1'.
            var resultCheck1 = is編集チェックON(check1, outList, checkOnName[0]);
            var resultCheck2 = is編集チェックON(check2, outList, checkOnName[1]);
            var resultCheck3 = is編集チェックON(check31, outList, checkOnName[2]);

            // The check on check32 and check33 matters only for a null array. An empty array runs
            // through is編集チェックON, records nothing and returns false.
            if (check32 != null)
            {
                //3ページ2枚目が必要なとき
                resultCheck3 |= is編集チェックON(check32, outList, checkOnName[3]);
            }
            if (check33 != null)
            {
                //3ページ3枚目が必要なとき
                resultCheck3 |= is編集チェックON(check33, outList, checkOnName[4]);
            }

            // The 4ページ目 list is reported as 譲渡所得の内訳書_4.
            var resultCheck4 = is編集チェックON(check4, outList, checkOnName[5]);

            var resultCheck5 = is編集チェックON(check51, outList, checkOnName[6]);

            // Every check above has already run, so all lists are filled before this result is
            // formed.
            return resultCheck1 || resultCheck2 || resultCheck3 || resultCheck4 || resultCheck5;
        }

        /// <summary>
        /// 譲渡所得の内訳書「3面」用ページリスト
        /// </summary>
        /// <param name="data"></param>
        /// <param name="index">リストのインデックス</param>
        /// <param name="作成枚数"></param>
        /// <returns></returns>
        private static IEnumerable<object> 譲渡所得の内訳書_3面用チェックリスト生成(Obtato.Kaikei.Shotoku.Data.申告書B_V2_0 data, int index, int 作成枚数)
        {
            // 譲渡所得の内訳書の３ページ目は３枚の帳票になっているため、指定された枚目のみ対象とする
            if (index < 作成枚数)
            {
                // Yields the page object plus three 譲渡所得金額の計算等 entries, so that collection must
                // hold at least three items. Property names on these entries can repeat those on
                // the page and be recorded more than once.
                yield return (data.TochiTate[index]).TochiTatePage3;
                yield return (data.TochiTate[index]).TochiTatePage3.譲渡所得金額の計算等[0];
                yield return (data.TochiTate[index]).TochiTatePage3.譲渡所得金額の計算等[1];
                yield return (data.TochiTate[index]).TochiTatePage3.譲渡所得金額の計算等[2];
            }
        }
        /// <summary>
        /// 該当ページ分のチェック処理
        /// </summary>
        /// <param name="申告書B"></param>
        /// <param name="otherData"></param>
        /// <returns></returns>
        static bool 確定申告書付表_先物取引に係る繰越損失用_編集チェック(申告書B_V2_0 申告書B, 外部データ_Model_Base otherData, IList<string>[] checkOnName)
        {
            // 帳票選択が確定申告書付表(先物取引に係る繰越損失用)の表示可能チェックのみ
            if (!otherData.帳票選択.確定申告書付表_先物取引に係る繰越損失用)
            {
                // OFFの場合はリスト生成不要
                return false;
            }

            // チェック対象
            object[] check = {
				申告書B.AsV100().SakimonoFuhyo,
			};

            // 絞込みのみ
            List<string> outList = new List<string>();

            // 既存のチェック処理
            return is編集チェックON(check, outList, checkOnName[0]);
        }

        /// <summary>
        /// 不動産所得の金額スライディングボードのチェック処理
        /// </summary>
        /// <param name="申告書B"></param>
        /// <param name="otherData"></param>
        /// <returns></returns>
        static bool 不動産所得の金額SB_編集チェック(申告書B_V2_0 申告書B, 外部データ_Model_Base otherData)
        {
            // チェック対象
            object[] check = {
				申告書B.申告書B_ダイアログ.不動産所得,
			};
            // This overload has no name list, so only the true or false result reaches IsCheckON.
            List<string> outList = new List<string>();
            // When real-estate 科目 are not in use, the board's income, amount and debt-interest
            // flags do not count.
            if (!申告書B.不動産科目使用)
            {
                outList.Add("収入金額_編集");
                outList.Add("所得金額_編集");
                outList.Add("負債利子額_編集");
            }

            // 既存のチェック処理
            return is編集チェックON(check, outList);
        }

        /// <summary>
        /// 雑損控除スライディングボードのチェック処理
        /// </summary>
        /// <param name="申告書B"></param>
        /// <param name="otherData"></param>
        /// <returns></returns>
        static bool 雑損控除SB_編集チェック(申告書B_V2_0 申告書B, 外部データ_Model_Base otherData)
        {
            // チェック対象
            object[] check = {
				申告書B.申告書B_ダイアログ.雑損控除.雑損控除額,
			};
            // Without 第四表 selected, the property named 雑損控除額_編集チェック is excluded. The board name is
            // still added to the 第四表 page list whenever this returns true.
            Obtato.Kaikei.Shotoku.Data.申告設定.帳票選択 帳票選択 = otherData.帳票選択;

            // 絞込みのみ
            List<string> outList = new List<string>();
            if (!帳票選択.第四表)
            {// 四表を出力しない場合はチェックをスルー(仕様確認)
                outList.Add("雑損控除額_編集チェック");
            }

            // 既存のチェック処理
            return is編集チェックON(check, outList);
        }

        /// <summary>
        /// 分離課税の譲渡所得金額の計算スライディングボードのチェック処理
        /// </summary>
        /// <param name="申告書B"></param>
        /// <param name="otherData"></param>
        /// <returns></returns>
        static bool 分離課税の譲渡所得金額の計算SB_編集チェック(申告書B_V2_0 申告書B, 外部データ_Model_Base otherData)
        {
            // 明細 is read at indexes 0 to 4 below, so it must hold at least five entries.
            Obtato.Kaikei.Shotoku.Data.申告設定.帳票選択 帳票選択 = otherData.帳票選択;
            Obtato.Kaikei.Shotoku.Data.分離課税の譲渡所得金額の計算 all = 申告書B.申告書B_スライディングボード.分離課税の譲渡所得金額の計算;

            // The board is shown on 第三表 or 第四表, so with neither selected it never counts.
            if (!帳票選択.第三表 && !帳票選択.第四表)
            {
                // どちらかのみの出力は可能なので、出力方法のユーザの選択によってチェック要
                return false;
            }

            // Returns true without reflection when linking from the breakdown form is enabled but
            // no page actually linked.
            if (!all.内訳書から転記)
            {
                if (all.内訳書から転記_有効チェック)
                {
                    //内訳書連動チェックがONだが、譲渡所得の内訳書のどのページからも連動されていない
                    return true;
                }
            }

            // チェック対象
            object[] check = {
				all,
				all.明細[0],
				all.明細[1],
				all.明細[2],
				all.明細[3],
				all.明細[4],
			};

            // 絞込みのみ
            List<string> outList = new List<string>();

            // 既存のチェック処理
            return is編集チェックON(check, outList);
        }

        /// <summary>
        /// 分離株課税の上場株式等の配当所得金額の計算のチェック処理
        /// </summary>
        /// <param name="申告書B"></param>
        /// <param name="otherData"></param>
        /// <returns></returns>
        static bool 分離課税の上場株式等の配当所得金額の計算SB_編集チェック(申告書B_V2_0 申告書B, 外部データ_Model_Base otherData)
        {
            // No reflection here. The result depends only on the form selection and the two
            // transfer flags.
            Obtato.Kaikei.Shotoku.Data.申告設定.帳票選択 帳票選択 = otherData.帳票選択;
            Obtato.Kaikei.Shotoku.Data.分離課税の上場株式等の配当所得金額の計算 all = 申告書B.申告書B_スライディングボード.分離課税の上場株式等の配当所得金額の計算;

            if (!帳票選択.第三表 && !帳票選択.第四表)
            {
                // どちらかのみの出力は可能なので、出力方法のユーザの選択によってチェック要
                return false;
            }

            // True only when the attachment transfer is enabled but no attachment page transferred
            // data. Every other case returns false.
            if (!all.確定申告書付表から転記)
            {
                if (all.確定申告書付表から転記_有効チェック)
                {
                    //確定申告書付表連動チェックがONだが、付表のどのページからも連動されていない
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// 事業専従者に関する事項スライディングボードのチェック処理
        /// </summary>
        /// <param name="申告書B"></param>
        /// <param name="otherData"></param>
        /// <returns></returns>
        static bool 事業専従者に関する事項SB_編集チェック(申告書B_V2_0 申告書B, 外部データ_Model_Base otherData)
        {
            Obtato.Kaikei.Shotoku.Data.申告設定.帳票選択 帳票選択 = otherData.帳票選択;

            // The result depends only on this flag. The form selection read above does not change
            // it.
            if (!申告書B.申告書B_スライディングボード.事業専従者.AsV30().決算書から転記)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// 分離課税の先物取引の所得等金額の計算スライディングボードのチェック処理
        /// </summary>
        /// <param name="申告書B"></param>
        /// <param name="otherData"></param>
        /// <returns></returns>
        static bool 分離課税の先物取引の所得等金額の計算SB_編集チェック(申告書B_V2_0 申告書B, 外部データ_Model_Base otherData)
        {
            Obtato.Kaikei.Shotoku.Data.申告設定.帳票選択 帳票選択 = otherData.帳票選択;
            // Only the 転記 flag and the selected forms decide the result. No property reflection
            // happens.
            var all = 申告書B.AsV100().分離課税の先物取引の所得等金額の計算;

            if (!帳票選択.第三表 && !帳票選択.第四表)
            {
                // どちらかのみの出力は可能なので、出力方法のユーザの選択によってチェック要
                return false;
            }

            // True only when nothing was transferred and either the carry-forward loss attachment
            // or the futures calculation statement is selected.
            if (!all.転記)
            {
                //前年以前からの繰越雑所得等の金額について転記されていない
                if (帳票選択.確定申告書付表_先物取引に係る繰越損失用 || 帳票選択.先物取引に係る雑所得等の金額の計算明細書)
                {
                    return true;
                }
            }

            return false;
        }

        #region チェック処理共通化

        /// <summary>
        /// 複数メンバ情報（共通データ型など）の対応
        /// </summary>
        /// <param name="objs"></param>
        /// <returns></returns>
        static bool is編集チェックON(object[] objs, IList<string> outList, IList<string> checkOnName)
        {
            // Every object is inspected. The call sits on the left of || so it always runs, which
            // lets every true flag be recorded. Swapping the operands would stop recording after
            // the first hit.
            bool result = false;
            foreach (var obj in objs)
            {
                result = is編集チェックON(obj, outList, checkOnName) || result;
            }
            return result;
        }

        /// <summary>
        /// 複数メンバ情報（共通データ型など）の対応
        /// </summary>
        /// <param name="objs"></param>
        /// <returns></returns>
        static bool is編集チェックON(object[] objs, IList<string> outList)
        {
            // Used by the sliding-board checks. It returns at the first object with a counted
            // flag, so later objects are not inspected, and it records no names.
            foreach (var obj in objs)
            {
                if (is編集チェックON(obj, outList, null))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// チェック処理
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        static bool is編集チェックON(object obj, IList<string> outList, IList<string> checkOnName)
        {
            // Uses the runtime type, so flags declared on derived types are found too.
            System.Type type = obj.GetType();
            // The filter keeps public instance bool properties whose names end in "_表示",
            // "_表示チェック", "_制御" or "_入力チェック".
            System.Reflection.MemberInfo[] memberInfos = type.FindMembers(System.Reflection.MemberTypes.Property, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, 表示チェックフィルター, null);
            foreach (PropertyInfo pi in memberInfos)
            {
                // Only false values exclude anything. A true display or control flag leaves its
                // target counted.
                if ((bool)pi.GetValue(obj, null) == false)
                {
                    if (pi.Name.EndsWith("_表示"))
                    {
                        // Remove keeps everything before the last "_表示". For example, "金額_編集_表示"
                        // adds "金額_編集", which then matches the edit flag of that name.
                        var val = pi.Name.Remove(pi.Name.LastIndexOf("_表示"));
                        outList.Add(val);
                    }
                    else if (pi.Name.EndsWith("_表示チェック"))
                    {
                        // "金額_編集チェック_表示チェック" adds "金額_編集チェック".
                        var val = pi.Name.Remove(pi.Name.LastIndexOf("_表示チェック"));
                        outList.Add(val);
                    }
                    else if (pi.Name.EndsWith("_制御"))
                    {
                        // Replace swaps every "_制御" in the name, so "金額_制御" adds "金額_編集".
                        var val = pi.Name.Replace("_制御", "_編集");
                        outList.Add(val);
                    }
                    else if (pi.Name.EndsWith("_入力チェック"))
                    {
						// "金額_入力チェック" adds "金額_編集チェック".
						var val = pi.Name.Replace("_入力チェック", "_編集チェック");
						outList.Add(val);
					}
                }
            }
            // This pass runs after the exclusion pass for the same object, so an object's own
            // hidden flags are already in outList before its edit flags are read.
            System.Reflection.MemberInfo[] memberInfos2 = type.FindMembers(System.Reflection.MemberTypes.Property, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public, 編集チェックフィルター, null);

            var res = false;
            foreach (PropertyInfo pi in memberInfos2)
            {
                // Names are compared exactly, so an exclusion must spell out the full edit-flag
                // name, including its suffix.
                if (!outList.Contains(pi.Name))
                {
                    if ((bool)pi.GetValue(obj, null) == true)
                    {
	                    //制御可能(outリストにのってないとき)の編集がONの時はTrue
	                    if (checkOnName != null)
		                    checkOnName.Add(pi.Name);
	                    // The result is true even when checkOnName is null. Names are recorded
	                    // only when a list is supplied.
	                    res = true;
                    }
                }
            }
            // True if at least one edit flag on this object is true and not excluded.
            return res;
        }

        /// <summary>
        /// 編集チェック用
        /// </summary>
        /// <param name="mInfo"></param>
        /// <param name="filterCriteria"></param>
        /// <returns></returns>
        static bool 編集チェックフィルター(System.Reflection.MemberInfo mInfo, object filterCriteria)
        {
            // Only bool properties with an edit suffix pass. "_編集チェック" does not end with "_編集", so
            // both suffixes are listed.
            if (mInfo.MemberType != System.Reflection.MemberTypes.Property)
            {
                return false;
            }

            // ビルドを考慮しこのような書き方☆
            if ((mInfo as System.Reflection.PropertyInfo).PropertyType == typeof(bool))
            {
                // A name like "金額_編集_表示" fails this test, so display flags never count as edit
                // flags.
                if (mInfo.Name.EndsWith("_編集") || mInfo.Name.EndsWith("_編集チェック"))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// チェック用
        /// </summary>
        /// <param name="mInfo"></param>
        /// <param name="filterCriteria"></param>
        /// <returns></returns>
        static bool 表示チェックフィルター(System.Reflection.MemberInfo mInfo, object filterCriteria)
        {
            if (mInfo.MemberType != System.Reflection.MemberTypes.Property)
            {
                return false;
            }

            // ビルドを考慮しこのような書き方☆
            if ((mInfo as System.Reflection.PropertyInfo).PropertyType == typeof(bool))
            {
                // "_表示チェック" does not end with "_表示", so each suffix is listed separately. The
                // order of branches in is編集チェックON therefore cannot mix them up.
                if (mInfo.Name.EndsWith("_表示") || mInfo.Name.EndsWith("_表示チェック") || mInfo.Name.EndsWith("_制御") || mInfo.Name.EndsWith("_入力チェック"))
                {
                    return true;
                }

            }
            return false;
        }
        #endregion

    }

}
