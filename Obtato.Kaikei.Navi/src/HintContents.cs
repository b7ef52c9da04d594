/*
 * Builds a fixed catalogue of hint entries, each from a Japanese title and a HELP\OpenHelp route
 * string carrying a helpId, and groups them into public arrays per screen and per variant for
 * other code to read. The private static readonly HintItem fields are created first, and the
 * public arrays below only reference those same instances, so one entry object can sit in several
 * arrays. C# runs static field initializers in textual order, so every item field must stay
 * declared above any array that lists it; otherwise that array slot would be captured as null.
 * Nothing is computed at run time beyond these initializers.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using Obtato.CommonApp.Navi;

namespace Obtato.Kaikei.Navi
{
    /// <summary>
    /// HINT情報
    /// </summary>
    class HintContents
    {
        /////////////////////////////////
        // スタートHINT
        private static readonly HintItem START_HINT02 = new HintItem("事業所データのデータ形式について", "HELP\\OpenHelp?helpId=4000100");
        /// <summary>
        /// Each title and route goes straight to the HintItem constructor. The doubled backslash is
        /// needed because a regular C# string literal turns it into one backslash in the route.
        /// </summary>
        private static readonly HintItem START_HINT03 = new HintItem("事業所データを作成する", "HELP\\OpenHelp?helpId=4000200");
        private static readonly HintItem START_HINT04 = new HintItem("既存データを複写してデータを作成する", "HELP\\OpenHelp?helpId=4000300");
        private static readonly HintItem START_HINT05 = new HintItem("事業所データを開く", "HELP\\OpenHelp?helpId=4000400");
        /// <summary>
        /// Same title as JIGYOSHODATA_HINT08 but a different helpId, so the start-up entry and the
        /// data-screen entry carry separate route strings.
        /// </summary>
        private static readonly HintItem START_HINT06 = new HintItem("複数のユーザーで事業所データを共有する", "HELP\\OpenHelp?helpId=4000600");
        private static readonly HintItem START_HINT07 = new HintItem("他のアクセスを制限して開く", "HELP\\OpenHelp?helpId=4000700");
        /// <summary>
        /// Shares its title with JIGYOSHODATA_HINT07 but not its helpId, so editing one of these
        /// routes leaves the other unchanged.
        /// </summary>
        private static readonly HintItem START_HINT08 = new HintItem("バックアップファイルを復元する", "HELP\\OpenHelp?helpId=4000800");
        /// <summary>
        /// The numeric suffixes of these names do not follow the helpId sequence: START_HINT09
        /// carries 4001000 while START_HINT10 carries 4000900. Go by the route string, not the
        /// field name, when matching help pages.
        /// </summary>
        private static readonly HintItem START_HINT09 = new HintItem("ファイルを検索する", "HELP\\OpenHelp?helpId=4001000");
        /// <summary>
        /// Same title as JIGYOSHODATA_HINT13 but with its own helpId. START_AE and START_PROUNDER
        /// put it first, ahead of START_HINT02 and START_HINT03.
        /// </summary>
        private static readonly HintItem START_HINT10 = new HintItem("新しいコンピューターへ移行する", "HELP\\OpenHelp?helpId=4000900");

        /////////////////////////////////
        // 導入作業HINT
        private static readonly HintItem DONYU_HINT01 = new HintItem("みなみ会計の導入作業の流れ", "HELP\\OpenHelp?helpId=4010000");
        /// <summary>
        /// This title also appears on START_HINT03 and JIGYOSHODATA_HINT04, each with a different
        /// helpId. Titles are not unique across the catalogue, so a lookup keyed on title alone
        /// would be ambiguous.
        /// </summary>
        private static readonly HintItem DONYU_HINT02 = new HintItem("事業所データを作成する", "HELP\\OpenHelp?helpId=4010100");
        private static readonly HintItem DONYU_HINT03 = new HintItem("既存データを複写してデータを作成する", "HELP\\OpenHelp?helpId=4010200");
        private static readonly HintItem DONYU_HINT04 = new HintItem("勘定科目を登録する", "HELP\\OpenHelp?helpId=4010300");
        private static readonly HintItem DONYU_HINT05 = new HintItem("得意先や銀行口座を登録する", "HELP\\OpenHelp?helpId=4010400");
        private static readonly HintItem DONYU_HINT06 = new HintItem("科目を修正する", "HELP\\OpenHelp?helpId=4010500");
        private static readonly HintItem DONYU_HINT07 = new HintItem("科目の前期繰越残高を入力する", "HELP\\OpenHelp?helpId=4010600");
        /// <summary>
        /// DONYU_HINT08 and DONYU_HINT08_2 have identical titles and differ only in helpId.
        /// DONYU_AE, DONYU_AE_ONLINE and DONYU_PRONW list this one, while DONYU_PRO and
        /// DONYU_STDBLUE list the _2 entry.
        /// </summary>
        private static readonly HintItem DONYU_HINT08 = new HintItem("消費税を設定する", "HELP\\OpenHelp?helpId=4010800");
        /// <summary>
        /// Only DONYU_PRO and DONYU_STDBLUE reference this field. Both put it in the slot the other
        /// introduction lists give to DONYU_HINT08, so the visible title is the same either way.
        /// </summary>
        private static readonly HintItem DONYU_HINT08_2 = new HintItem("消費税を設定する", "HELP\\OpenHelp?helpId=4010900");
        private static readonly HintItem DONYU_HINT09 = new HintItem("ユーザーの登録を行う", "HELP\\OpenHelp?helpId=4011000");
        private static readonly HintItem DONYU_HINT10 = new HintItem("キー操作や画面の表示方法を設定する", "HELP\\OpenHelp?helpId=4011100");
        private static readonly HintItem DONYU_HINT11 = new HintItem("事業所情報を確認・変更する", "HELP\\OpenHelp?helpId=4011200");
        /// <summary>
        /// Appears only in DONYU_AE, as its twelfth entry. Every other introduction list leaves it
        /// out.
        /// </summary>
        private static readonly HintItem DONYU_HINT12 = new HintItem("事業所データのデータ形式について", "HELP\\OpenHelp?helpId=4011300");
        
        /// <summary>
        /// Its helpId 4010700 falls between those of DONYU_HINT07 and DONYU_HINT08, yet DONYU_AE,
        /// DONYU_PRONW and DONYU_PRO list it last. DONYU_AE_ONLINE and DONYU_STDBLUE omit it.
        /// </summary>
        private static readonly HintItem DONYU_HINT13 = new HintItem("部門を登録する", "HELP\\OpenHelp?helpId=4010700");

        /////////////////////////////////
        // 取引入力HINT
        private static readonly HintItem TORIHIKI_HINT01 = new HintItem("帳簿に仕訳を入力する", "HELP\\OpenHelp?helpId=4020100");
        /// <summary>
        /// Listed only by TORIHIKI_AE and TORIHIKI_AE_ONLINE, in both cases between TORIHIKI_HINT01
        /// and TORIHIKI_HINT03.
        /// </summary>
        private static readonly HintItem TORIHIKI_HINT02 = new HintItem("仕訳を連続入力する", "HELP\\OpenHelp?helpId=4020200");
        private static readonly HintItem TORIHIKI_HINT03 = new HintItem("伝票を入力する", "HELP\\OpenHelp?helpId=4020300");
        private static readonly HintItem TORIHIKI_HINT04 = new HintItem("仕訳日記帳を使う", "HELP\\OpenHelp?helpId=4020400");
        private static readonly HintItem TORIHIKI_HINT05 = new HintItem("辞書を使って仕訳を入力する", "HELP\\OpenHelp?helpId=4020500");
        private static readonly HintItem TORIHIKI_HINT06 = new HintItem("行の挿入・コピー・切り取り", "HELP\\OpenHelp?helpId=4020600");
        private static readonly HintItem TORIHIKI_HINT07 = new HintItem("仕訳を修正する", "HELP\\OpenHelp?helpId=4020700");
        private static readonly HintItem TORIHIKI_HINT08 = new HintItem("帳簿を印刷する", "HELP\\OpenHelp?helpId=4020800");
        private static readonly HintItem TORIHIKI_HINT09 = new HintItem("仕訳がわからない場合", "HELP\\OpenHelp?helpId=4020900");
        private static readonly HintItem TORIHIKI_HINT10 = new HintItem("よく使う仕訳を辞書に登録する", "HELP\\OpenHelp?helpId=4021000");
        private static readonly HintItem TORIHIKI_HINT11 = new HintItem("帳簿や伝票を検索する", "HELP\\OpenHelp?helpId=4021100");
        private static readonly HintItem TORIHIKI_HINT12 = new HintItem("帳簿や伝票の文字サイズを変える", "HELP\\OpenHelp?helpId=4021200");
        private static readonly HintItem TORIHIKI_HINT13 = new HintItem("帳簿で登録した仕訳を伝票形式に変換する", "HELP\\OpenHelp?helpId=4021300");
        private static readonly HintItem TORIHIKI_HINT14 = new HintItem("キー操作や画面の表示方法を設定する", "HELP\\OpenHelp?helpId=4021400");
        private static readonly HintItem TORIHIKI_HINT15 = new HintItem("帳簿名や伝票番号を変更する", "HELP\\OpenHelp?helpId=4021500");
        private static readonly HintItem TORIHIKI_HINT16 = new HintItem("入力した仕訳を送信する", "HELP\\OpenHelp?helpId=4021600");
        private static readonly HintItem TORIHIKI_HINT17 = new HintItem("仕訳のかんたん入力を使う", "HELP\\OpenHelp?helpId=4020000");
        /// <summary>
        /// TORIHIKI_HINT18 and TORIHIKI_HINT19 repeat the titles and helpIds of DONYU_HINT04 and
        /// DONYU_HINT05 as separate instances. Changing a route on one pair does not carry over to
        /// the other.
        /// </summary>
        private static readonly HintItem TORIHIKI_HINT18 = new HintItem("勘定科目を登録する", "HELP\\OpenHelp?helpId=4010300");
        private static readonly HintItem TORIHIKI_HINT19 = new HintItem("得意先や銀行口座を登録する", "HELP\\OpenHelp?helpId=4010400");
        /// <summary>
        /// Its helpId sits outside the 402xxxx range used by the other entries in this group. It is
        /// listed by TORIHIKI_AE and TORIHIKI_PRONWSTD only, after TORIHIKI_HINT05.
        /// </summary>
        private static readonly HintItem TORIHIKI_HINT20 = new HintItem("みなみシリーズから仕訳を取り込む", "HELP\\OpenHelp?helpId=4081200");

        /////////////////////////////////
        // 集計HINT
        private static readonly HintItem SHUKEI_HINT01 = new HintItem("集計表の種類", "HELP\\OpenHelp?helpId=4030000");
        private static readonly HintItem SHUKEI_HINT02 = new HintItem("残高試算表を作成する", "HELP\\OpenHelp?helpId=4030100");
        private static readonly HintItem SHUKEI_HINT03 = new HintItem("補助残高一覧表を作成する", "HELP\\OpenHelp?helpId=4030200");
        private static readonly HintItem SHUKEI_HINT04 = new HintItem("消費税集計表を作成する", "HELP\\OpenHelp?helpId=4030300");
        private static readonly HintItem SHUKEI_HINT05 = new HintItem("集計表のデータを書き出す", "HELP\\OpenHelp?helpId=4030400");
        private static readonly HintItem SHUKEI_HINT06 = new HintItem("集計表から元帳や仕訳日記帳を表示する", "HELP\\OpenHelp?helpId=4030500");
        /// <summary>
        /// Declared last in its group, but SHUKEI lists it third, straight after SHUKEI_HINT02.
        /// </summary>
        private static readonly HintItem SHUKEI_HINT07 = new HintItem("残高試算表を印刷する", "HELP\\OpenHelp?helpId=4030150");

        /////////////////////////////////
        // 決算個人HINT
        private static readonly HintItem KESSANKOJIN_HINT01 = new HintItem("決算処理の流れ", "HELP\\OpenHelp?helpId=4040000");
        /// <summary>
        /// Six of these seven entries share both title and helpId with a KESSANHOJIN field: 01 with
        /// 01, 02 with 03, 03 with 08, 04 with 09, 06 with 10 and 07 with 11. KESSANKOJIN_HINT05
        /// has no counterpart in that group.
        /// </summary>
        private static readonly HintItem KESSANKOJIN_HINT02 = new HintItem("決算整理仕訳を入力する", "HELP\\OpenHelp?helpId=4040200");
        private static readonly HintItem KESSANKOJIN_HINT03 = new HintItem("固定資産を登録する", "HELP\\OpenHelp?helpId=4041100");
        private static readonly HintItem KESSANKOJIN_HINT04 = new HintItem("固定資産を除却/売却する", "HELP\\OpenHelp?helpId=4041200");
        private static readonly HintItem KESSANKOJIN_HINT05 = new HintItem("減価償却費の計算を印刷する", "HELP\\OpenHelp?helpId=4041300");
        private static readonly HintItem KESSANKOJIN_HINT06 = new HintItem("消費税申告書を作成する", "HELP\\OpenHelp?helpId=4041400");
        private static readonly HintItem KESSANKOJIN_HINT07 = new HintItem("仕訳を修正する", "HELP\\OpenHelp?helpId=4041500");

        /////////////////////////////////
        // 決算法人HINT
        private static readonly HintItem KESSANHOJIN_HINT01 = new HintItem("決算処理の流れ", "HELP\\OpenHelp?helpId=4040000");
        /// <summary>
        /// Only KESSANHOJIN_PROOVER lists all eleven entries of this group.
        /// </summary>
        private static readonly HintItem KESSANHOJIN_HINT02 = new HintItem("決算書を作成する", "HELP\\OpenHelp?helpId=4040100");
        private static readonly HintItem KESSANHOJIN_HINT03 = new HintItem("決算整理仕訳を入力する", "HELP\\OpenHelp?helpId=4040200");
        private static readonly HintItem KESSANHOJIN_HINT04 = new HintItem("株主資本等変動計算書を作成する", "HELP\\OpenHelp?helpId=4040700");
        /// <summary>
        /// KESSANHOJIN_HINT05 through KESSANHOJIN_HINT07 are left out of KESSANHOJIN_STD. Of this
        /// run only KESSANHOJIN_HINT04 is used by both corporate lists.
        /// </summary>
        private static readonly HintItem KESSANHOJIN_HINT05 = new HintItem("キャッシュ・フロー計算書を作成する", "HELP\\OpenHelp?helpId=4040800");
        private static readonly HintItem KESSANHOJIN_HINT06 = new HintItem("勘定科目内訳書を作成する", "HELP\\OpenHelp?helpId=4040900");
        private static readonly HintItem KESSANHOJIN_HINT07 = new HintItem("法人事業概況説明書を作成する", "HELP\\OpenHelp?helpId=4041000");
        private static readonly HintItem KESSANHOJIN_HINT08 = new HintItem("固定資産を登録する", "HELP\\OpenHelp?helpId=4041100");
        private static readonly HintItem KESSANHOJIN_HINT09 = new HintItem("固定資産を除却/売却する", "HELP\\OpenHelp?helpId=4041200");
        private static readonly HintItem KESSANHOJIN_HINT10 = new HintItem("消費税申告書を作成する", "HELP\\OpenHelp?helpId=4041400");
        private static readonly HintItem KESSANHOJIN_HINT11 = new HintItem("仕訳を修正する", "HELP\\OpenHelp?helpId=4041500");

        /////////////////////////////////
        // 分析予算HINT
        private static readonly HintItem BUNSEKIYOSAN_HINT01 = new HintItem("予算と実績の対比表を作成する", "HELP\\OpenHelp?helpId=4060000");
        /// <summary>
        /// All five entries are used only by BUNSEKIYOSAN, in the order declared here.
        /// </summary>
        private static readonly HintItem BUNSEKIYOSAN_HINT02 = new HintItem("5 期比較財務諸表を作成する", "HELP\\OpenHelp?helpId=4060100");
        private static readonly HintItem BUNSEKIYOSAN_HINT03 = new HintItem("比率分析を作成する", "HELP\\OpenHelp?helpId=4060200");
        private static readonly HintItem BUNSEKIYOSAN_HINT04 = new HintItem("ABC 分析を作成する", "HELP\\OpenHelp?helpId=4060300");
        private static readonly HintItem BUNSEKIYOSAN_HINT05 = new HintItem("損益分岐点分析を作成する", "HELP\\OpenHelp?helpId=4060400");

        /////////////////////////////////
        // 資金繰りHINT
        private static readonly HintItem SHIKINGURI_HINT01 = new HintItem("資金繰り資料について", "HELP\\OpenHelp?helpId=4070000");
        /// <summary>
        /// SHIKINGURI_HINT01 is in both PROOVER lists but is dropped from SHIKINGURI_STD, which
        /// starts with this entry.
        /// </summary>
        private static readonly HintItem SHIKINGURI_HINT02 = new HintItem("資金繰りシミュレーターとは", "HELP\\OpenHelp?helpId=4070100");
        private static readonly HintItem SHIKINGURI_HINT03 = new HintItem("売掛金の回収予定表を作成する", "HELP\\OpenHelp?helpId=4070200");
        private static readonly HintItem SHIKINGURI_HINT04 = new HintItem("買掛金の支払予定表を作成する", "HELP\\OpenHelp?helpId=4070300");
        /// <summary>
        /// Shares its title with KESSANHOJIN_HINT05 but uses a different helpId. Among the
        /// cash-flow lists, only SHIKINGURI_PROOVER_HOJIN includes it.
        /// </summary>
        private static readonly HintItem SHIKINGURI_HINT05 = new HintItem("キャッシュ・フロー計算書を作成する", "HELP\\OpenHelp?helpId=4070400");

        /////////////////////////////////
        // 事業所データHINT
        private static readonly HintItem JIGYOSHODATA_HINT01 = new HintItem("次年度へ繰り越す", "HELP\\OpenHelp?helpId=4080000");
        private static readonly HintItem JIGYOSHODATA_HINT02 = new HintItem("前年度へ切り替える", "HELP\\OpenHelp?helpId=4080100");
        private static readonly HintItem JIGYOSHODATA_HINT03 = new HintItem("事業所情報を確認・変更する", "HELP\\OpenHelp?helpId=4080200");
        private static readonly HintItem JIGYOSHODATA_HINT04 = new HintItem("事業所データを作成する", "HELP\\OpenHelp?helpId=4080300");
        private static readonly HintItem JIGYOSHODATA_HINT05 = new HintItem("他のデータを開く", "HELP\\OpenHelp?helpId=4080400");
        private static readonly HintItem JIGYOSHODATA_HINT06 = new HintItem("データをバックアップする", "HELP\\OpenHelp?helpId=4080500");
        private static readonly HintItem JIGYOSHODATA_HINT07 = new HintItem("バックアップファイルを復元する", "HELP\\OpenHelp?helpId=4080600");
        private static readonly HintItem JIGYOSHODATA_HINT08 = new HintItem("複数のユーザーで事業所データを共有する", "HELP\\OpenHelp?helpId=4080700");
        /// <summary>
        /// Every JIGYOSHODATA list except JIGYOSHODATA_AE_ONLINE and JIGYOSHODATA_BUNSAN includes
        /// this entry.
        /// </summary>
        private static readonly HintItem JIGYOSHODATA_HINT09 = new HintItem("事業所データを削除する", "HELP\\OpenHelp?helpId=4081000");
        private static readonly HintItem JIGYOSHODATA_HINT10 = new HintItem("キー操作や画面の表示方法を設定する", "HELP\\OpenHelp?helpId=4081100");
        /// <summary>
        /// Declared after JIGYOSHODATA_HINT10 but placed first in JIGYOSHODATA_AEPROSTD,
        /// JIGYOSHODATA_AE_ONLINE and JIGYOSHODATA_BLUE. JIGYOSHODATA_PRONW and JIGYOSHODATA_BUNSAN
        /// omit it.
        /// </summary>
        private static readonly HintItem JIGYOSHODATA_HINT13 = new HintItem("新しいコンピューターへ移行する", "HELP\\OpenHelp?helpId=4080900");
        /// <summary>
        /// Listed last in JIGYOSHODATA_AEPROSTD and JIGYOSHODATA_PRONW, and absent from the other
        /// data lists.
        /// </summary>
        private static readonly HintItem JIGYOSHODATA_HINT14 = new HintItem("会計事務所とのデータのやり取り", "HELP\\OpenHelp?helpId=4082000");

        /////////////////////////////////
        // 状態別表示HINT
        /////////////////////////////////

        ////////
        // 起動直後状態
        public static readonly HintItem[] START_AE =
        { 
            START_HINT10,
            START_HINT02,
            START_HINT03,
            START_HINT04,
            START_HINT05,
            START_HINT06,
            START_HINT07,
            START_HINT08,
            START_HINT09
        };

        /// <summary>
        /// readonly fixes only the array reference. Any caller can still overwrite an element, and
        /// every list sees the shared HintItem objects. This list keeps START_HINT03 through
        /// START_HINT08 and drops START_HINT10, START_HINT02 and START_HINT09 from START_AE,
        /// leaving six entries.
        /// </summary>
        public static readonly HintItem[] START_PRONW =
        { 
            START_HINT03,
            START_HINT04,
            START_HINT05,
            START_HINT06,
            START_HINT07,
            START_HINT08
        };
        /// <summary>
        /// Keeps START_AE's opening START_HINT10 and its trailing START_HINT09, and drops
        /// START_HINT02, START_HINT06 and START_HINT07, for six entries in all.
        /// </summary>
        public static readonly HintItem[] START_PROUNDER =
        { 
            START_HINT10,
            START_HINT03,
            START_HINT04,
            START_HINT05,
            START_HINT08,
            START_HINT09
        };

        ////////
        // 導入作業
        public static readonly HintItem[] DONYU_AE =
        { 
            DONYU_HINT01,
            DONYU_HINT02,
            DONYU_HINT03,
            DONYU_HINT04,
            DONYU_HINT05,
            DONYU_HINT06,
            DONYU_HINT07,
            DONYU_HINT08,
            DONYU_HINT09,
            DONYU_HINT10,
            DONYU_HINT11,
            DONYU_HINT12,
            DONYU_HINT13
        };
        /// <summary>
        /// DONYU_AE without DONYU_HINT09, DONYU_HINT12 and DONYU_HINT13, leaving ten entries in the
        /// same relative order.
        /// </summary>
        public static readonly HintItem[] DONYU_AE_ONLINE =
        { 
            DONYU_HINT01,
            DONYU_HINT02,
            DONYU_HINT03,
            DONYU_HINT04,
            DONYU_HINT05,
            DONYU_HINT06,
            DONYU_HINT07,
            DONYU_HINT08,
            DONYU_HINT10,
            DONYU_HINT11
        };
        
        /// <summary>
        /// Identical to DONYU_AE except that DONYU_HINT12 is removed, so DONYU_HINT13 follows
        /// DONYU_HINT11 directly.
        /// </summary>
        public static readonly HintItem[] DONYU_PRONW =
        { 
            DONYU_HINT01,
            DONYU_HINT02,
            DONYU_HINT03,
            DONYU_HINT04,
            DONYU_HINT05,
            DONYU_HINT06,
            DONYU_HINT07,
            DONYU_HINT08,
            DONYU_HINT09,
            DONYU_HINT10,
            DONYU_HINT11,
            DONYU_HINT13
        };
        /// <summary>
        /// Starts from DONYU_PRONW, swaps DONYU_HINT08 for DONYU_HINT08_2 and removes DONYU_HINT09,
        /// for eleven entries.
        /// </summary>
        public static readonly HintItem[] DONYU_PRO =
        { 
            DONYU_HINT01,
            DONYU_HINT02,
            DONYU_HINT03,
            DONYU_HINT04,
            DONYU_HINT05,
            DONYU_HINT06,
            DONYU_HINT07,
            DONYU_HINT08_2,
            DONYU_HINT10,
            DONYU_HINT11,
            DONYU_HINT13
        };
        /// <summary>
        /// DONYU_PRO with DONYU_HINT13 removed, so it ends at DONYU_HINT11 with ten entries.
        /// </summary>
        public static readonly HintItem[] DONYU_STDBLUE =
        { 
            DONYU_HINT01,
            DONYU_HINT02,
            DONYU_HINT03,
            DONYU_HINT04,
            DONYU_HINT05,
            DONYU_HINT06,
            DONYU_HINT07,
            DONYU_HINT08_2,
            DONYU_HINT10,
            DONYU_HINT11
        };
        

        ////////
        // 伝票入力
        public static readonly HintItem[] TORIHIKI_AE =
        { 
            TORIHIKI_HINT18,
            TORIHIKI_HINT19,
            TORIHIKI_HINT01,
            TORIHIKI_HINT02,
            TORIHIKI_HINT03,
            TORIHIKI_HINT04,
            TORIHIKI_HINT05,
            TORIHIKI_HINT20,
            TORIHIKI_HINT06,
            TORIHIKI_HINT07,
            TORIHIKI_HINT08,
            TORIHIKI_HINT09,
            TORIHIKI_HINT10,
            TORIHIKI_HINT11,
            TORIHIKI_HINT13,
            TORIHIKI_HINT12,
            TORIHIKI_HINT15,
            TORIHIKI_HINT14
        };
        /// <summary>
        /// TORIHIKI_AE minus TORIHIKI_HINT20, which gives seventeen entries. It keeps the same
        /// ordering quirks: TORIHIKI_HINT13 comes before TORIHIKI_HINT12, and TORIHIKI_HINT15
        /// before TORIHIKI_HINT14.
        /// </summary>
        public static readonly HintItem[] TORIHIKI_AE_ONLINE =
        { 
            TORIHIKI_HINT18,
            TORIHIKI_HINT19,
            TORIHIKI_HINT01,
            TORIHIKI_HINT02,
            TORIHIKI_HINT03,
            TORIHIKI_HINT04,
            TORIHIKI_HINT05,
            TORIHIKI_HINT06,
            TORIHIKI_HINT07,
            TORIHIKI_HINT08,
            TORIHIKI_HINT09,
            TORIHIKI_HINT10,
            TORIHIKI_HINT11,
            TORIHIKI_HINT13,
            TORIHIKI_HINT12,
            TORIHIKI_HINT15,
            TORIHIKI_HINT14
        };

        /// <summary>
        /// TORIHIKI_AE without TORIHIKI_HINT02, so TORIHIKI_HINT03 follows TORIHIKI_HINT01
        /// directly, and TORIHIKI_HINT20 stays after TORIHIKI_HINT05.
        /// </summary>
        public static readonly HintItem[] TORIHIKI_PRONWSTD =
        { 
            TORIHIKI_HINT18,
            TORIHIKI_HINT19,
            TORIHIKI_HINT01,
            TORIHIKI_HINT03,
            TORIHIKI_HINT04,
            TORIHIKI_HINT05,
            TORIHIKI_HINT20,
            TORIHIKI_HINT06,
            TORIHIKI_HINT07,
            TORIHIKI_HINT08,
            TORIHIKI_HINT09,
            TORIHIKI_HINT10,
            TORIHIKI_HINT11,
            TORIHIKI_HINT13,
            TORIHIKI_HINT12, 
            TORIHIKI_HINT15,
            TORIHIKI_HINT14         
        };
        /// <summary>
        /// TORIHIKI_PRONWSTD with TORIHIKI_HINT20 removed and TORIHIKI_HINT17 inserted third. The
        /// count stays at seventeen.
        /// </summary>
        public static readonly HintItem[] TORIHIKI_BLUE =
        { 
            TORIHIKI_HINT18,
            TORIHIKI_HINT19,
            TORIHIKI_HINT17,
            TORIHIKI_HINT01,
            TORIHIKI_HINT03,
            TORIHIKI_HINT04,
            TORIHIKI_HINT05,
            TORIHIKI_HINT06,
            TORIHIKI_HINT07,
            TORIHIKI_HINT08,
            TORIHIKI_HINT09,
            TORIHIKI_HINT10,
            TORIHIKI_HINT11,
            TORIHIKI_HINT13,
            TORIHIKI_HINT12, 
            TORIHIKI_HINT15,
            TORIHIKI_HINT14         
        };
        
        /// <summary>
        /// Drops both registration entries, TORIHIKI_HINT02, TORIHIKI_HINT15, TORIHIKI_HINT17 and
        /// TORIHIKI_HINT20, then appends TORIHIKI_HINT16, for fourteen entries. Unlike the other
        /// input lists, it keeps TORIHIKI_HINT12 before TORIHIKI_HINT13.
        /// </summary>
        public static readonly HintItem[] TORIHIKI_BUNSAN =
        { 
            TORIHIKI_HINT01,
            TORIHIKI_HINT03,
            TORIHIKI_HINT04,
            TORIHIKI_HINT05,
            TORIHIKI_HINT06,
            TORIHIKI_HINT07,
            TORIHIKI_HINT08,
            TORIHIKI_HINT09,
            TORIHIKI_HINT10,
            TORIHIKI_HINT11,
            TORIHIKI_HINT12, 
            TORIHIKI_HINT13,
            TORIHIKI_HINT14,
            TORIHIKI_HINT16
        };

        ////////
        // 集計
        public static readonly HintItem[] SHUKEI =
        { 
            SHUKEI_HINT01,
            SHUKEI_HINT02,
            SHUKEI_HINT07,
            SHUKEI_HINT03,
            SHUKEI_HINT04,
            SHUKEI_HINT05,
            SHUKEI_HINT06
        };


        ////////
        // 決算
        public static readonly HintItem[] KESSANKOJIN =
        { 
            KESSANKOJIN_HINT01,
            KESSANKOJIN_HINT02,
            KESSANKOJIN_HINT03,
            KESSANKOJIN_HINT04,
            KESSANKOJIN_HINT05,
            KESSANKOJIN_HINT06,
            KESSANKOJIN_HINT07
        };
        /// <summary>
        /// Lists all eleven corporate closing entries in declaration order.
        /// </summary>
        public static readonly HintItem[] KESSANHOJIN_PROOVER =
        { 
            KESSANHOJIN_HINT01,
            KESSANHOJIN_HINT02,
            KESSANHOJIN_HINT03,
            KESSANHOJIN_HINT04,
            KESSANHOJIN_HINT05,
            KESSANHOJIN_HINT06,
            KESSANHOJIN_HINT07,
            KESSANHOJIN_HINT08,
            KESSANHOJIN_HINT09,
            KESSANHOJIN_HINT10,
            KESSANHOJIN_HINT11
        };
        /// <summary>
        /// KESSANHOJIN_PROOVER minus KESSANHOJIN_HINT05, KESSANHOJIN_HINT06 and KESSANHOJIN_HINT07,
        /// leaving eight entries.
        /// </summary>
        public static readonly HintItem[] KESSANHOJIN_STD =
        { 
            KESSANHOJIN_HINT01,
            KESSANHOJIN_HINT02,
            KESSANHOJIN_HINT03,
            KESSANHOJIN_HINT04,
            KESSANHOJIN_HINT08,
            KESSANHOJIN_HINT09,
            KESSANHOJIN_HINT10,
            KESSANHOJIN_HINT11
        };

        ////////
        // 分析・予算
        public static readonly HintItem[] BUNSEKIYOSAN =
        { 
            BUNSEKIYOSAN_HINT01,
            BUNSEKIYOSAN_HINT02,
            BUNSEKIYOSAN_HINT03,
            BUNSEKIYOSAN_HINT04,
            BUNSEKIYOSAN_HINT05
        };

        ////////
        // 資金繰り
        public static readonly HintItem[] SHIKINGURI_PROOVER_KOJIN =
        { 
            SHIKINGURI_HINT01,
            SHIKINGURI_HINT02,
            SHIKINGURI_HINT03,
            SHIKINGURI_HINT04
        };
        /// <summary>
        /// SHIKINGURI_PROOVER_KOJIN with SHIKINGURI_HINT05 appended, for five entries.
        /// </summary>
        public static readonly HintItem[] SHIKINGURI_PROOVER_HOJIN =
        { 
            SHIKINGURI_HINT01,
            SHIKINGURI_HINT02,
            SHIKINGURI_HINT03,
            SHIKINGURI_HINT04,
            SHIKINGURI_HINT05
        };
        /// <summary>
        /// The trailing comma after SHIKINGURI_HINT04 is legal in a C# array initializer and adds
        /// no element, so this list has three entries, none of them SHIKINGURI_HINT01.
        /// </summary>
        public static readonly HintItem[] SHIKINGURI_STD =
        { 
            SHIKINGURI_HINT02,
            SHIKINGURI_HINT03,
            SHIKINGURI_HINT04,
        };

        ////////
        // 事業所データ
        public static readonly HintItem[] JIGYOSHODATA_AEPROSTD =
        { 
            JIGYOSHODATA_HINT13,
            JIGYOSHODATA_HINT01,
            JIGYOSHODATA_HINT02,
            JIGYOSHODATA_HINT03,
            JIGYOSHODATA_HINT04,
            JIGYOSHODATA_HINT05,
            JIGYOSHODATA_HINT06,
            JIGYOSHODATA_HINT07,
            JIGYOSHODATA_HINT08,
            JIGYOSHODATA_HINT09,
            JIGYOSHODATA_HINT10,
            JIGYOSHODATA_HINT14
        };
        /// <summary>
        /// JIGYOSHODATA_AEPROSTD without JIGYOSHODATA_HINT06, JIGYOSHODATA_HINT08,
        /// JIGYOSHODATA_HINT09 and JIGYOSHODATA_HINT14, leaving eight entries.
        /// </summary>
        public static readonly HintItem[] JIGYOSHODATA_AE_ONLINE =
        { 
            JIGYOSHODATA_HINT13,
            JIGYOSHODATA_HINT01,
            JIGYOSHODATA_HINT02,
            JIGYOSHODATA_HINT03,
            JIGYOSHODATA_HINT04,
            JIGYOSHODATA_HINT05,
            JIGYOSHODATA_HINT07,
            // ネットワーク設定はクイックランチャーからも併設を行っているため非表示
            JIGYOSHODATA_HINT10
        };
        /// <summary>
        /// JIGYOSHODATA_AEPROSTD minus its leading JIGYOSHODATA_HINT13, so it begins with
        /// JIGYOSHODATA_HINT01 and has eleven entries.
        /// </summary>
        public static readonly HintItem[] JIGYOSHODATA_PRONW =
        { 
            JIGYOSHODATA_HINT01,
            JIGYOSHODATA_HINT02,
            JIGYOSHODATA_HINT03,
            JIGYOSHODATA_HINT04,
            JIGYOSHODATA_HINT05,
            JIGYOSHODATA_HINT06,
            JIGYOSHODATA_HINT07,
            JIGYOSHODATA_HINT08,
            JIGYOSHODATA_HINT09,
            JIGYOSHODATA_HINT10,
            JIGYOSHODATA_HINT14
        };
        // スタンダード青版
        public static readonly HintItem[] JIGYOSHODATA_BLUE =
        { 
            JIGYOSHODATA_HINT13,
            JIGYOSHODATA_HINT01,
            JIGYOSHODATA_HINT02,
            JIGYOSHODATA_HINT03,
            JIGYOSHODATA_HINT04,
            JIGYOSHODATA_HINT05,
            JIGYOSHODATA_HINT06,
            JIGYOSHODATA_HINT07,
            JIGYOSHODATA_HINT08,
            JIGYOSHODATA_HINT09,
            JIGYOSHODATA_HINT10
        };

        /// <summary>
        /// The shortest data list, with five entries: JIGYOSHODATA_HINT04 through
        /// JIGYOSHODATA_HINT07, plus JIGYOSHODATA_HINT10.
        /// </summary>
        public static readonly HintItem[] JIGYOSHODATA_BUNSAN =
        { 
            JIGYOSHODATA_HINT04,
            JIGYOSHODATA_HINT05,
            JIGYOSHODATA_HINT06,
            JIGYOSHODATA_HINT07,
            JIGYOSHODATA_HINT10
        };

    }
}
