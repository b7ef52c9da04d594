/*
 * Holds fixed lists of HintItem objects, grouped by area: start, DONYU, URIAGE, URIAGEREPORT,
 * SHIIRE, ZAIKO, SHIIREZAIKOREPORT and JIGYOSHODATA. Each group first builds its items as private
 * static fields, each from a Japanese title string and a key string beginning with OpenHelp_. It
 * then exposes one or more public readonly arrays that pick a subset of those items under suffixes
 * such as NW, PRO and STD. The class holds no logic: all state is built once by static field
 * initializers and then shared by every reader. Because an item can sit in several arrays, those
 * arrays share the same object rather than copies.
 */
namespace Obtato.Hanbai.Navi {

    using Obtato.CommonApp.Navi;

    /// <summary>
    /// Static field initializers run once, in the order written, before any static field of the
    /// class is first read. That order matters: each public array must come after every private
    /// item it lists, or it would capture null for that slot. For example, moving START_NWPRO above
    /// START_HINT01 would leave its first element null. Keeping each group's items directly above
    /// its arrays keeps this rule.
    /// </summary>
    sealed class HintContents {
        /// <summary>
        /// The item fields are not readonly, but each array takes its references when it is
        /// initialized. Assigning a new item to one of these fields later would leave every array
        /// still holding the old item.
        /// </summary>
        private static HintItem START_HINT01 = new HintItem("事業所データの概要", "OpenHelp_610100");
        private static HintItem START_HINT02 = new HintItem("事業所データを作成する", "OpenHelp_610201");
        private static HintItem START_HINT03 = new HintItem("以前の事業所データを使用する", "OpenHelp_610302");
        private static HintItem START_HINT04 = new HintItem("コンバート後の設定と確認", "OpenHelp_610403");
        private static HintItem START_HINT05 = new HintItem("ショートカットキー一覧", "OpenHelp_610504");
        private static HintItem START_HINT06 = new HintItem("桜花販売の画面構成", "OpenHelp_610605");
        private static HintItem START_HINT07 = new HintItem("事業所データを切り替える", "OpenHelp_610706");
        private static HintItem START_HINT08 = new HintItem("バックアップファイルを検索する", "OpenHelp_610807");
        private static HintItem START_HINT09 = new HintItem("バックアップファイルを復元する", "OpenHelp_610908");
        private static HintItem START_HINT10 = new HintItem("複数のユーザー使用時の排他表", "OpenHelp_611110");
        private static HintItem START_HINT11 = new HintItem("複数のユーザーで運用する", "OpenHelp_611211");
        /// <summary>
        /// START_HINT12 is not declared, so the start series jumps from 11 to 13, and both arrays
        /// below follow that gap.
        /// </summary>
        private static HintItem START_HINT13 = new HintItem("帳票レイアウタについて", "OpenHelp_611413");
        /// <summary>
        /// Twelve items: all the start items declared above, in number order. readonly fixes only
        /// which array the field points to. Its slots can still be assigned, and any such write
        /// would be seen by every caller reading this shared array.
        /// </summary>
        public static readonly HintItem[] START_NWPRO = new HintItem[] { START_HINT01, START_HINT02, START_HINT03, START_HINT04, START_HINT05, START_HINT06, START_HINT07, START_HINT08, START_HINT09, START_HINT10, START_HINT11, START_HINT13 };
        /// <summary>
        /// Eleven items: the same as START_NWPRO except that START_HINT10 is left out. The rest
        /// keep the same order.
        /// </summary>
        public static readonly HintItem[] START_STD = new HintItem[] { START_HINT01, START_HINT02, START_HINT03, START_HINT04, START_HINT05, START_HINT06, START_HINT07, START_HINT08, START_HINT09, START_HINT11, START_HINT13 };
        
        /// <summary>
        /// Each of DONYU items 01 to 20 is placed in at least one of the three arrays below, but no
        /// single array holds all of them.
        /// </summary>
        private static HintItem DONYU_HINT01 = new HintItem("ヘルプの使い方", "OpenHelp_620100");
        private static HintItem DONYU_HINT02 = new HintItem("事業所データをバックアップする", "OpenHelp_620200");
        private static HintItem DONYU_HINT03 = new HintItem("運用上の注意点", "OpenHelp_620300");
        private static HintItem DONYU_HINT04 = new HintItem("桜花販売の共通操作", "OpenHelp_620400");
        private static HintItem DONYU_HINT05 = new HintItem("事業所データを作成する", "OpenHelp_620500");
        private static HintItem DONYU_HINT06 = new HintItem("桜花販売の導入作業の流れ", "OpenHelp_620600");
        private static HintItem DONYU_HINT07 = new HintItem("複数のユーザーで運用する", "OpenHelp_620700");
        private static HintItem DONYU_HINT08 = new HintItem("環境設定方法", "OpenHelp_620800");
        private static HintItem DONYU_HINT09 = new HintItem("事業所データの基本設定", "OpenHelp_620900");
        private static HintItem DONYU_HINT10 = new HintItem("自社情報の印刷設定", "OpenHelp_621000");
        private static HintItem DONYU_HINT11 = new HintItem("台帳コードの付け方", "OpenHelp_621100");
        private static HintItem DONYU_HINT12 = new HintItem("各種台帳の登録方法", "OpenHelp_621200");
        private static HintItem DONYU_HINT13 = new HintItem("得意先を登録する", "OpenHelp_621300");
        private static HintItem DONYU_HINT14 = new HintItem("商品を登録する", "OpenHelp_621400");
        private static HintItem DONYU_HINT15 = new HintItem("仕入先を登録する", "OpenHelp_621500");
        private static HintItem DONYU_HINT16 = new HintItem("導入時の各種残高の入力方法", "OpenHelp_621600");
        private static HintItem DONYU_HINT17 = new HintItem("台帳のデータを読み込む", "OpenHelp_621700");
        private static HintItem DONYU_HINT18 = new HintItem("Excelに台帳のデータを書き出す", "OpenHelp_621800");
        private static HintItem DONYU_HINT19 = new HintItem("事業所データの共有方法", "OpenHelp_621900");
        private static HintItem DONYU_HINT20 = new HintItem("データバックアップサービスについて", "OpenHelp_622100");
        /// <summary>
        /// Sixteen items. It leaves out DONYU_HINT03, 04, 05 and 19 but keeps 06 to 09, which
        /// neither of the other two DONYU arrays contains.
        /// </summary>
        public static readonly HintItem[] DONYUT_NW = new HintItem[] { DONYU_HINT01, DONYU_HINT02, DONYU_HINT06, DONYU_HINT07, DONYU_HINT08, DONYU_HINT09, DONYU_HINT10, DONYU_HINT11, DONYU_HINT12, DONYU_HINT13, DONYU_HINT14, DONYU_HINT15, DONYU_HINT16, DONYU_HINT17, DONYU_HINT18, DONYU_HINT20 };
        /// <summary>
        /// Sixteen items, the same count as DONYUT_NW but a different set: it adds DONYU_HINT03,
        /// 04, 05 and 19 and drops 06 to 09.
        /// </summary>
        public static readonly HintItem[] DONYUT_PRO = new HintItem[] { DONYU_HINT01, DONYU_HINT02, DONYU_HINT03, DONYU_HINT04, DONYU_HINT05, DONYU_HINT10, DONYU_HINT11, DONYU_HINT12,  DONYU_HINT13, DONYU_HINT14, DONYU_HINT15, DONYU_HINT16, DONYU_HINT17, DONYU_HINT18, DONYU_HINT19, DONYU_HINT20 };
        /// <summary>
        /// Fourteen items: DONYUT_PRO without DONYU_HINT15 and DONYU_HINT19, with the order
        /// unchanged, so it is a subset of DONYUT_PRO but not of DONYUT_NW.
        /// </summary>
        public static readonly HintItem[] DONYUT_STD = new HintItem[] { DONYU_HINT01, DONYU_HINT02, DONYU_HINT03, DONYU_HINT04, DONYU_HINT05, DONYU_HINT10, DONYU_HINT11, DONYU_HINT12, DONYU_HINT13, DONYU_HINT14, DONYU_HINT16, DONYU_HINT17, DONYU_HINT18, DONYU_HINT20 };

        /// <summary>
        /// The first item of each group is a separate instance with its own key string, even where
        /// titles match. So URIAGE_HINT01 is a different object from the like-titled first item of
        /// any other group.
        /// </summary>
        private static HintItem URIAGE_HINT01 = new HintItem("ヘルプの使い方", "OpenHelp_630100");
        private static HintItem URIAGE_HINT02 = new HintItem("売上業務の概要", "OpenHelp_630200");
        private static HintItem URIAGE_HINT03 = new HintItem("倉庫の概要", "OpenHelp_630300");
        private static HintItem URIAGE_HINT04 = new HintItem("請求締切の手順", "OpenHelp_630400");
        private static HintItem URIAGE_HINT05 = new HintItem("代金回収の手順", "OpenHelp_630500");
        private static HintItem URIAGE_HINT06 = new HintItem("伝票入力の共通操作", "OpenHelp_630600");
        private static HintItem URIAGE_HINT07 = new HintItem("売上伝票の作成", "OpenHelp_630700");
        private static HintItem URIAGE_HINT08 = new HintItem("税転嫁について", "OpenHelp_630800");
        private static HintItem URIAGE_HINT09 = new HintItem("伝票の印刷でずれる", "OpenHelp_630900");
        private static HintItem URIAGE_HINT10 = new HintItem("請求締切について", "OpenHelp_631000");
        private static HintItem URIAGE_HINT11 = new HintItem("請求明細書について", "OpenHelp_631100");
        private static HintItem URIAGE_HINT12 = new HintItem("請求書発行について", "OpenHelp_631200");
        private static HintItem URIAGE_HINT13 = new HintItem("請求締切の取消", "OpenHelp_631300");
        private static HintItem URIAGE_HINT14 = new HintItem("入金伝票の作成", "OpenHelp_631400");
        private static HintItem URIAGE_HINT15 = new HintItem("得意先元帳について", "OpenHelp_631500");
        private static HintItem URIAGE_HINT16 = new HintItem("売掛残高一覧表について", "OpenHelp_631600");
        private static HintItem URIAGE_HINT17 = new HintItem("見積書の作成", "OpenHelp_631700");
        private static HintItem URIAGE_HINT18 = new HintItem("受注伝票の作成", "OpenHelp_631800");
        private static HintItem URIAGE_HINT19 = new HintItem("伝票のデータを読み込む", "OpenHelp_631900");
        private static HintItem URIAGE_HINT20 = new HintItem("伝票のデータを書き出す", "OpenHelp_632000");
        private static HintItem URIAGE_HINT21 = new HintItem("納品書や請求書をPDFで送信する", "OpenHelp_632100");
        /// <summary>
        /// Nineteen items: URIAGE_HINT01 to 16 followed by 19 to 21, leaving out 17 and 18.
        /// </summary>
        public static readonly HintItem[] URIAGE_NW = new HintItem[] { URIAGE_HINT01, URIAGE_HINT02, URIAGE_HINT03, URIAGE_HINT04, URIAGE_HINT05, URIAGE_HINT06, URIAGE_HINT07, URIAGE_HINT08, URIAGE_HINT09, URIAGE_HINT10, URIAGE_HINT11, URIAGE_HINT12, URIAGE_HINT13, URIAGE_HINT14, URIAGE_HINT15, URIAGE_HINT16, URIAGE_HINT19, URIAGE_HINT20, URIAGE_HINT21 };
        /// <summary>
        /// Also nineteen items, but a different set: it leaves out URIAGE_HINT03 and 08 and
        /// includes 17 and 18 instead. This group has no further array, so any reader not using
        /// URIAGE_NW gets this one list.
        /// </summary>
        public static readonly HintItem[] URIAGE_PROSTD = new HintItem[] { URIAGE_HINT01, URIAGE_HINT02, URIAGE_HINT04, URIAGE_HINT05, URIAGE_HINT06, URIAGE_HINT07, URIAGE_HINT09, URIAGE_HINT10, URIAGE_HINT11, URIAGE_HINT12, URIAGE_HINT13, URIAGE_HINT14, URIAGE_HINT15, URIAGE_HINT16, URIAGE_HINT17, URIAGE_HINT18, URIAGE_HINT19, URIAGE_HINT20, URIAGE_HINT21 };

        /// <summary>
        /// URIAGEREPORT items are built the same way. Several titles here also appear in the
        /// SHIIREZAIKOREPORT group below, again as separate instances with their own keys.
        /// </summary>
        private static HintItem URIAGEREPORT_HINT01 = new HintItem("ヘルプの使い方", "OpenHelp_640100");
        private static HintItem URIAGEREPORT_HINT02 = new HintItem("レポート作成の概要", "OpenHelp_640200");
        private static HintItem URIAGEREPORT_HINT03 = new HintItem("見積・売上業務に関する資料", "OpenHelp_640300");
        private static HintItem URIAGEREPORT_HINT04 = new HintItem("売上を税込み金額で確認できる資料", "OpenHelp_640400");
        private static HintItem URIAGEREPORT_HINT05 = new HintItem("請求締切に関する資料", "OpenHelp_640500");
        private static HintItem URIAGEREPORT_HINT06 = new HintItem("回収業務に関する資料", "OpenHelp_640600");
        private static HintItem URIAGEREPORT_HINT07 = new HintItem("売掛金の回収状況を確認する資料", "OpenHelp_640700");
        private static HintItem URIAGEREPORT_HINT08 = new HintItem("売上仕入比較表について", "OpenHelp_640800");
        private static HintItem URIAGEREPORT_HINT09 = new HintItem("消費税集計表について", "OpenHelp_640900");
        private static HintItem URIAGEREPORT_HINT10 = new HintItem("レポートから詳細を参照する", "OpenHelp_641000");
        private static HintItem URIAGEREPORT_HINT11 = new HintItem("集計条件を保存する", "OpenHelp_641100");
        private static HintItem URIAGEREPORT_HINT12 = new HintItem("レポートのデータを書き出す", "OpenHelp_641200");
        private static HintItem URIAGEREPORT_HINT13 = new HintItem("Excel にデータを書き出す", "OpenHelp_641300");
        private static HintItem URIAGEREPORT_HINT14 = new HintItem("売上締切について", "OpenHelp_641400");
        private static HintItem URIAGEREPORT_HINT15 = new HintItem("コードによる分類集計", "OpenHelp_641500");
        private static HintItem URIAGEREPORT_HINT16 = new HintItem("分類別の集計について", "OpenHelp_641600");
        private static HintItem URIAGEREPORT_HINT17 = new HintItem("レポートからグラフを作成する", "OpenHelp_641700");
        /// <summary>
        /// Seventeen items: every URIAGEREPORT item, 01 to 17, in number order.
        /// </summary>
        public static readonly HintItem[] URIAGEREPORT_NW = new HintItem[] { URIAGEREPORT_HINT01, URIAGEREPORT_HINT02, URIAGEREPORT_HINT03, URIAGEREPORT_HINT04, URIAGEREPORT_HINT05, URIAGEREPORT_HINT06, URIAGEREPORT_HINT07, URIAGEREPORT_HINT08, URIAGEREPORT_HINT09, URIAGEREPORT_HINT10, URIAGEREPORT_HINT11, URIAGEREPORT_HINT12, URIAGEREPORT_HINT13, URIAGEREPORT_HINT14, URIAGEREPORT_HINT15, URIAGEREPORT_HINT16, URIAGEREPORT_HINT17 };
        /// <summary>
        /// Fourteen items: URIAGEREPORT_NW without URIAGEREPORT_HINT02, 10 and 11.
        /// </summary>
        public static readonly HintItem[] URIAGEREPORT_PRO = new HintItem[] { URIAGEREPORT_HINT01, URIAGEREPORT_HINT03, URIAGEREPORT_HINT04, URIAGEREPORT_HINT05, URIAGEREPORT_HINT06, URIAGEREPORT_HINT07, URIAGEREPORT_HINT08, URIAGEREPORT_HINT09, URIAGEREPORT_HINT12, URIAGEREPORT_HINT13, URIAGEREPORT_HINT14, URIAGEREPORT_HINT15, URIAGEREPORT_HINT16, URIAGEREPORT_HINT17 };
        /// <summary>
        /// Thirteen items: URIAGEREPORT_PRO without URIAGEREPORT_HINT08, so it is a subset of both
        /// other URIAGEREPORT arrays.
        /// </summary>
        public static readonly HintItem[] URIAGEREPORT_STD = new HintItem[] { URIAGEREPORT_HINT01, URIAGEREPORT_HINT03, URIAGEREPORT_HINT04, URIAGEREPORT_HINT05, URIAGEREPORT_HINT06, URIAGEREPORT_HINT07, URIAGEREPORT_HINT09, URIAGEREPORT_HINT12, URIAGEREPORT_HINT13, URIAGEREPORT_HINT14, URIAGEREPORT_HINT15, URIAGEREPORT_HINT16, URIAGEREPORT_HINT17 };

        /// <summary>
        /// SHIIRE_HINT03 shares its title with URIAGE_HINT03 and ZAIKO_HINT04 but carries its own
        /// key. In each of the three groups that item is left out of the second array:
        /// URIAGE_PROSTD, SHIIRE_PRO and ZAIKO_PRO.
        /// </summary>
        private static HintItem SHIIRE_HINT01 = new HintItem("ヘルプの使い方", "OpenHelp_650100");
        private static HintItem SHIIRE_HINT02 = new HintItem("仕入業務の概要", "OpenHelp_650200");
        private static HintItem SHIIRE_HINT03 = new HintItem("倉庫の概要", "OpenHelp_650300");
        private static HintItem SHIIRE_HINT04 = new HintItem("支払締切の手順", "OpenHelp_650400");
        private static HintItem SHIIRE_HINT05 = new HintItem("代金支払の手順", "OpenHelp_650500");
        private static HintItem SHIIRE_HINT06 = new HintItem("伝票入力の共通操作", "OpenHelp_650600");
        private static HintItem SHIIRE_HINT07 = new HintItem("発注伝票の作成", "OpenHelp_650700");
        private static HintItem SHIIRE_HINT08 = new HintItem("仕入伝票の作成", "OpenHelp_650800");
        /// <summary>
        /// No SHIIRE_HINT09 is declared. The series goes from 08 straight to 10, so the group has
        /// seventeen items, not eighteen.
        /// </summary>
        private static HintItem SHIIRE_HINT10 = new HintItem("仕入先元帳について", "OpenHelp_651000");
        private static HintItem SHIIRE_HINT11 = new HintItem("支払締切について", "OpenHelp_651100");
        private static HintItem SHIIRE_HINT12 = new HintItem("出金伝票の自動作成", "OpenHelp_651200");
        private static HintItem SHIIRE_HINT13 = new HintItem("買掛残高一覧表について", "OpenHelp_651300");
        private static HintItem SHIIRE_HINT14 = new HintItem("支払一覧表について", "OpenHelp_651400");
        private static HintItem SHIIRE_HINT15 = new HintItem("ファームバンキングについて", "OpenHelp_651500");
        private static HintItem SHIIRE_HINT16 = new HintItem("伝票のデータを読み込む", "OpenHelp_651600");
        private static HintItem SHIIRE_HINT17 = new HintItem("伝票のデータを書き出す", "OpenHelp_651700");
        private static HintItem SHIIRE_HINT18 = new HintItem("注文書や支払明細書をPDFで送信する", "OpenHelp_651800");
        /// <summary>
        /// All seventeen SHIIRE items, in number order. This group defines no STD array.
        /// </summary>
        public static readonly HintItem[] SHIIRE_NW = new HintItem[] { SHIIRE_HINT01, SHIIRE_HINT02, SHIIRE_HINT03, SHIIRE_HINT04, SHIIRE_HINT05, SHIIRE_HINT06, SHIIRE_HINT07, SHIIRE_HINT08, SHIIRE_HINT10, SHIIRE_HINT11, SHIIRE_HINT12, SHIIRE_HINT13, SHIIRE_HINT14, SHIIRE_HINT15, SHIIRE_HINT16, SHIIRE_HINT17, SHIIRE_HINT18 };
        /// <summary>
        /// Sixteen items: SHIIRE_NW without SHIIRE_HINT03, with the order otherwise unchanged.
        /// </summary>
        public static readonly HintItem[] SHIIRE_PRO = new HintItem[] { SHIIRE_HINT01, SHIIRE_HINT02, SHIIRE_HINT04, SHIIRE_HINT05, SHIIRE_HINT06, SHIIRE_HINT07, SHIIRE_HINT08, SHIIRE_HINT10, SHIIRE_HINT11, SHIIRE_HINT12, SHIIRE_HINT13, SHIIRE_HINT14, SHIIRE_HINT15, SHIIRE_HINT16, SHIIRE_HINT17, SHIIRE_HINT18 }; 
        
        /// <summary>
        /// ZAIKO items follow the same pattern, with one full array and one array that leaves out a
        /// single item.
        /// </summary>
        private static HintItem ZAIKO_HINT01 = new HintItem("ヘルプの使い方", "OpenHelp_660100");
        private static HintItem ZAIKO_HINT02 = new HintItem("在庫管理業務の概要", "OpenHelp_660200");
        private static HintItem ZAIKO_HINT03 = new HintItem("生産管理業務の概要", "OpenHelp_660300");
        private static HintItem ZAIKO_HINT04 = new HintItem("倉庫の概要", "OpenHelp_660400");
        private static HintItem ZAIKO_HINT05 = new HintItem("伝票入力の共通操作", "OpenHelp_660500");
        private static HintItem ZAIKO_HINT06 = new HintItem("在庫管理の対象となる商品", "OpenHelp_660600");
        private static HintItem ZAIKO_HINT07 = new HintItem("在庫評価方法の計算式", "OpenHelp_660700");
        private static HintItem ZAIKO_HINT08 = new HintItem("在庫の確認を行う", "OpenHelp_660800");
        private static HintItem ZAIKO_HINT09 = new HintItem("棚卸を行う", "OpenHelp_660900");
        private static HintItem ZAIKO_HINT10 = new HintItem("在庫金額を確認する", "OpenHelp_661000");
        private static HintItem ZAIKO_HINT11 = new HintItem("在庫の調整をする", "OpenHelp_661100");
        private static HintItem ZAIKO_HINT12 = new HintItem("売上原価の更新について", "OpenHelp_661200");
        private static HintItem ZAIKO_HINT13 = new HintItem("セット商品の登録", "OpenHelp_661300");
        private static HintItem ZAIKO_HINT14 = new HintItem("構成部品の登録", "OpenHelp_661400");
        private static HintItem ZAIKO_HINT15 = new HintItem("出庫と入庫について", "OpenHelp_661500");
        private static HintItem ZAIKO_HINT16 = new HintItem("構成部品在庫照会", "OpenHelp_661600");
        /// <summary>
        /// All sixteen ZAIKO items, 01 to 16, in number order.
        /// </summary>
        public static readonly HintItem[] ZAIKO_NW = new HintItem[] { ZAIKO_HINT01, ZAIKO_HINT02, ZAIKO_HINT03, ZAIKO_HINT04, ZAIKO_HINT05, ZAIKO_HINT06, ZAIKO_HINT07, ZAIKO_HINT08, ZAIKO_HINT09, ZAIKO_HINT10, ZAIKO_HINT11, ZAIKO_HINT12, ZAIKO_HINT13, ZAIKO_HINT14, ZAIKO_HINT15, ZAIKO_HINT16 };
        /// <summary>
        /// Fifteen items: ZAIKO_NW without ZAIKO_HINT04. As with SHIIRE, no STD array is defined.
        /// </summary>
        public static readonly HintItem[] ZAIKO_PRO = new HintItem[] { ZAIKO_HINT01, ZAIKO_HINT02, ZAIKO_HINT03, ZAIKO_HINT05, ZAIKO_HINT06, ZAIKO_HINT07, ZAIKO_HINT08, ZAIKO_HINT09, ZAIKO_HINT10, ZAIKO_HINT11, ZAIKO_HINT12, ZAIKO_HINT13, ZAIKO_HINT14, ZAIKO_HINT15, ZAIKO_HINT16 };

        /// <summary>
        /// Only one array is built from these items, so each of them reaches readers only through
        /// SHIIREZAIKOREPORT_NWPRO.
        /// </summary>
        private static HintItem SHIIREZAIKOREPORT_HINT01 = new HintItem("ヘルプの使い方", "OpenHelp_670100");
        private static HintItem SHIIREZAIKOREPORT_HINT02 = new HintItem("レポート作成の概要", "OpenHelp_670200");
        private static HintItem SHIIREZAIKOREPORT_HINT03 = new HintItem("発注関連の資料", "OpenHelp_670300");
        private static HintItem SHIIREZAIKOREPORT_HINT04 = new HintItem("仕入関連の資料", "OpenHelp_670400");
        private static HintItem SHIIREZAIKOREPORT_HINT05 = new HintItem("集計条件を保存する", "OpenHelp_670500");
        private static HintItem SHIIREZAIKOREPORT_HINT06 = new HintItem("支払締切で作成できる資料", "OpenHelp_670600");
        private static HintItem SHIIREZAIKOREPORT_HINT07 = new HintItem("出金処理で作成できる資料", "OpenHelp_670700");
        private static HintItem SHIIREZAIKOREPORT_HINT08 = new HintItem("在庫、出庫管理で作成できる資料", "OpenHelp_670800");
        private static HintItem SHIIREZAIKOREPORT_HINT09 = new HintItem("生産管理で作成できる資料", "OpenHelp_670900");
        private static HintItem SHIIREZAIKOREPORT_HINT10 = new HintItem("売上仕入比較表について", "OpenHelp_671000");
        private static HintItem SHIIREZAIKOREPORT_HINT11 = new HintItem("消費税集計表について", "OpenHelp_671100");
        private static HintItem SHIIREZAIKOREPORT_HINT12 = new HintItem("レポートから詳細を参照する", "OpenHelp_671200");
        private static HintItem SHIIREZAIKOREPORT_HINT13 = new HintItem("レポートからグラフを作成する", "OpenHelp_671300");
        private static HintItem SHIIREZAIKOREPORT_HINT14 = new HintItem("レポートのデータを書き出す", "OpenHelp_671400");
        private static HintItem SHIIREZAIKOREPORT_HINT15 = new HintItem("Excel にレポートのデータを書き出す", "OpenHelp_671500");
        /// <summary>
        /// The only array for this group: all fifteen SHIIREZAIKOREPORT items, 01 to 15, in number
        /// order, under the NWPRO name.
        /// </summary>
        public static readonly HintItem[] SHIIREZAIKOREPORT_NWPRO = new HintItem[] { SHIIREZAIKOREPORT_HINT01, SHIIREZAIKOREPORT_HINT02, SHIIREZAIKOREPORT_HINT03, SHIIREZAIKOREPORT_HINT04, SHIIREZAIKOREPORT_HINT05, SHIIREZAIKOREPORT_HINT06, SHIIREZAIKOREPORT_HINT07, SHIIREZAIKOREPORT_HINT08, SHIIREZAIKOREPORT_HINT09, SHIIREZAIKOREPORT_HINT10, SHIIREZAIKOREPORT_HINT11, SHIIREZAIKOREPORT_HINT12, SHIIREZAIKOREPORT_HINT13, SHIIREZAIKOREPORT_HINT14, SHIIREZAIKOREPORT_HINT15 };
        
        /// <summary>
        /// Twenty JIGYOSHODATA items follow. Unlike the other groups, all three arrays below put
        /// JIGYOSHODATA_HINT20 first and then the rest in number order, so an item's position in an
        /// array does not match its field number.
        /// </summary>
        private static HintItem JIGYOSHODATA_HINT01 = new HintItem("ヘルプの使い方", "OpenHelp_680100");
        private static HintItem JIGYOSHODATA_HINT02 = new HintItem("事業所データをバックアップする", "OpenHelp_680200");
        private static HintItem JIGYOSHODATA_HINT03 = new HintItem("お勧めするバックアップ方法", "OpenHelp_680300");
        private static HintItem JIGYOSHODATA_HINT04 = new HintItem("事業所データを作成する", "OpenHelp_680400");
        private static HintItem JIGYOSHODATA_HINT05 = new HintItem("バックアップファイルを復元する", "OpenHelp_680500");
        private static HintItem JIGYOSHODATA_HINT06 = new HintItem("事業所情報を確認する", "OpenHelp_680600");
        private static HintItem JIGYOSHODATA_HINT07 = new HintItem("複数のユーザーで運用する", "OpenHelp_680700");
        private static HintItem JIGYOSHODATA_HINT08 = new HintItem("複数のユーザー使用時の排他表", "OpenHelp_680800");
        private static HintItem JIGYOSHODATA_HINT09 = new HintItem("事業所データを共有する", "OpenHelp_680900");
        private static HintItem JIGYOSHODATA_HINT10 = new HintItem("事業所データを共有するときの機能制限", "OpenHelp_681000");
        private static HintItem JIGYOSHODATA_HINT11 = new HintItem("自社情報の印刷設定", "OpenHelp_681100");
        private static HintItem JIGYOSHODATA_HINT12 = new HintItem("自社の銀行口座を登録する", "OpenHelp_681200");
        private static HintItem JIGYOSHODATA_HINT13 = new HintItem("桜花会計へ仕訳を転送する", "OpenHelp_681300");
        private static HintItem JIGYOSHODATA_HINT14 = new HintItem("決算期に行う処理について", "OpenHelp_681400");
        private static HintItem JIGYOSHODATA_HINT15 = new HintItem("バックアップファイルを検索する", "OpenHelp_681500");
        private static HintItem JIGYOSHODATA_HINT16 = new HintItem("事業所データを切り替える", "OpenHelp_681600");
        private static HintItem JIGYOSHODATA_HINT17 = new HintItem("一括バックアップツール", "OpenHelp_681800");
        private static HintItem JIGYOSHODATA_HINT18 = new HintItem("データバックアップサービスについて", "OpenHelp_681900");
        private static HintItem JIGYOSHODATA_HINT19 = new HintItem("帳票レイアウタについて", "OpenHelp_622000");
        private static HintItem JIGYOSHODATA_HINT20 = new HintItem("新しいコンピューターへ移行する", "OpenHelp_682000");
        /// <summary>
        /// Eighteen items: HINT20, then 01 to 08 and 11 to 19. This leaves out 09 and 10.
        /// </summary>
        public static readonly HintItem[] JIGYOSHODATA_NW = new HintItem[] { JIGYOSHODATA_HINT20, JIGYOSHODATA_HINT01, JIGYOSHODATA_HINT02, JIGYOSHODATA_HINT03, JIGYOSHODATA_HINT04, JIGYOSHODATA_HINT05, JIGYOSHODATA_HINT06, JIGYOSHODATA_HINT07, JIGYOSHODATA_HINT08, JIGYOSHODATA_HINT11, JIGYOSHODATA_HINT12, JIGYOSHODATA_HINT13, JIGYOSHODATA_HINT14, JIGYOSHODATA_HINT15, JIGYOSHODATA_HINT16, JIGYOSHODATA_HINT17, JIGYOSHODATA_HINT18, JIGYOSHODATA_HINT19 };
        /// <summary>
        /// Sixteen items: HINT20, then 01 to 06, 09 to 14, 16, 18 and 19. It keeps 09 and 10 but
        /// leaves out 07, 08, 15 and 17.
        /// </summary>
        public static readonly HintItem[] JIGYOSHODATA_PRO = new HintItem[] { JIGYOSHODATA_HINT20, JIGYOSHODATA_HINT01, JIGYOSHODATA_HINT02, JIGYOSHODATA_HINT03, JIGYOSHODATA_HINT04, JIGYOSHODATA_HINT05, JIGYOSHODATA_HINT06, JIGYOSHODATA_HINT09, JIGYOSHODATA_HINT10, JIGYOSHODATA_HINT11, JIGYOSHODATA_HINT12, JIGYOSHODATA_HINT13, JIGYOSHODATA_HINT14, JIGYOSHODATA_HINT16, JIGYOSHODATA_HINT18, JIGYOSHODATA_HINT19 };
        /// <summary>
        /// Thirteen items: HINT20, then 01 to 06, 11, 13, 14, 16, 18 and 19. Checked item by item,
        /// it is a subset of both JIGYOSHODATA_NW and JIGYOSHODATA_PRO.
        /// </summary>
        public static readonly HintItem[] JIGYOSHODATA_STD = new HintItem[] { JIGYOSHODATA_HINT20, JIGYOSHODATA_HINT01, JIGYOSHODATA_HINT02, JIGYOSHODATA_HINT03, JIGYOSHODATA_HINT04, JIGYOSHODATA_HINT05, JIGYOSHODATA_HINT06, JIGYOSHODATA_HINT11, JIGYOSHODATA_HINT13, JIGYOSHODATA_HINT14, JIGYOSHODATA_HINT16, JIGYOSHODATA_HINT18, JIGYOSHODATA_HINT19 }; 
    }
}
