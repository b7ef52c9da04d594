using Obtato.CommonApp.Navi;

namespace Obtato.Kaikei.Navi
{
    /// <summary>
    /// カテゴリ定義を格納しているクラスです。
    /// </summary>
    class CategoryDefine
    {
        #region ナビゲーションメニューで使用する定数群

        /// <summary>
        /// スタートページカテゴリ
        /// </summary>
        public const string START_CATE = "START";

        /// <summary>
        /// 導入カテゴリ
        /// </summary>
        public const string DOUNYU_CATE = "DOUNYU";

        /// <summary>
        /// 取引カテゴリ
        /// </summary>
        public const string TORIHIKI_CATE = "TORIHIKI";

        /// <summary>
        /// 集計カテゴリ
        /// </summary>
        public const string SHUKEI_CATE = "SHUKEI";

        /// <summary>
        /// 決算・申告カテゴリ
        /// </summary>
        public const string KESSANSHINKOKU_CATE = "KESSANSHINKOKU";

        /// <summary>
        /// 分析・予算カテゴリ
        /// </summary>
        public const string BUNSEKIYOSAN_CATE = "BUNSEKIYOSAN";

        /// <summary>
        /// 資金繰りカテゴリ
        /// </summary>
        public const string SHIKINGURI_CATE = "SHIKINGURI";

        /// <summary>
        /// 事業所データカテゴリ
        /// </summary>
        public const string JIGYOSHO_CATE = "JIGYOSHO";

        #endregion //ナビゲーションメニューで使用する定数群

        /// <summary>
        /// データ未選択時のカテゴリを定義します。
        /// </summary>
        public static readonly CategoryMenuItem[] NoDataCategory = {
                                                                new CategoryMenuItem("スタート",     0),
                                 };

        /// <summary>
        /// データ未選択時のカテゴリ名を定義します。
        /// </summary>
        public static readonly string[] NoDataCategoryName = {
                                                                    START_CATE,
                                     };

        /// <summary>
        /// 会計基本版（青色）のカテゴリを定義します。
        /// </summary>
        public static readonly CategoryMenuItem[] BlueCategory = {
                                                                new CategoryMenuItem("導入",     0),
                                                                new CategoryMenuItem("取引",   1),
                                                                new CategoryMenuItem("集計",     2),
                                                                new CategoryMenuItem("決算・申告",    3),
                                                                new CategoryMenuItem("事業所データ",   4),
                                 };

        /// <summary>
        /// 会計基本版（青色）のカテゴリ名を定義します。
        /// </summary>
        public static readonly string[] BlueCategoryName = {
                                                                    DOUNYU_CATE,
                                                                    TORIHIKI_CATE,
                                                                    SHUKEI_CATE,
                                                                    KESSANSHINKOKU_CATE,
                                                                    JIGYOSHO_CATE,
                                     };

        /// <summary>
        /// 会計スタンダード版のカテゴリを定義します。
        /// </summary>
        public static readonly CategoryMenuItem[] StdCategory = {
                                                                new CategoryMenuItem("導入", 0),
                                                                new CategoryMenuItem("取引", 1),
                                                                new CategoryMenuItem("集計", 2),
                                                                new CategoryMenuItem("決算・申告", 3),
                                                                new CategoryMenuItem("資金繰り", 4),
                                                                new CategoryMenuItem("事業所データ", 5),
                                 };

        /// <summary>
        /// 会計スタンダード版のカテゴリ名を定義します。
        /// </summary>
        public static readonly string[] StdCategoryName = {
                                                                    DOUNYU_CATE,
                                                                    TORIHIKI_CATE,
                                                                    SHUKEI_CATE,
                                                                    KESSANSHINKOKU_CATE,
                                                                    SHIKINGURI_CATE,
                                                                    JIGYOSHO_CATE,
                                     };

        /// <summary>
        /// 会計プロフェッショナル版以上のカテゴリを定義します。
        /// </summary>
        public static readonly CategoryMenuItem[] ProOverCategory = {
                                                                new CategoryMenuItem("導入", 0),
                                                                new CategoryMenuItem("取引", 1),
                                                                new CategoryMenuItem("集計", 2),
                                                                new CategoryMenuItem("決算・申告", 3),
                                                                new CategoryMenuItem("分析・予算", 4),
                                                                new CategoryMenuItem("資金繰り", 5),
                                                                new CategoryMenuItem("事業所データ", 6),
                                 };
        /// <summary>
        /// 会計プロフェッショナル版以上（オンライン）のカテゴリを定義します。
        /// </summary>
        public static readonly CategoryMenuItem[] ProOverOnlineCategory = {
                                                                new CategoryMenuItem("導入", 0),
                                                                new CategoryMenuItem("取引", 1),
                                                                new CategoryMenuItem("集計", 2),
                                                                new CategoryMenuItem("決算・申告", 3),
                                                                new CategoryMenuItem("事業所データ", 4),
                                 };

        /// <summary>
        /// 会計プロフェッショナル版以上のカテゴリ名を定義します。
        /// </summary>
        public static readonly string[] ProOverCategoryName = {
                                                                    DOUNYU_CATE,
                                                                    TORIHIKI_CATE,
                                                                    SHUKEI_CATE,
                                                                    KESSANSHINKOKU_CATE,
                                                                    BUNSEKIYOSAN_CATE,
                                                                    SHIKINGURI_CATE,
                                                                    JIGYOSHO_CATE,
                                     };
        /// <summary>
        /// 会計プロフェッショナル版以上（オンライン）のカテゴリ名を定義します。
        /// </summary>
        public static readonly string[] ProOverOnlineCategoryName = {
                                                                    DOUNYU_CATE,
                                                                    TORIHIKI_CATE,
                                                                    SHUKEI_CATE,
                                                                    KESSANSHINKOKU_CATE,
                                                                    JIGYOSHO_CATE,
                                     };

        /// <summary>
        /// 分散入力版のカテゴリを定義します。
        /// </summary>
        public static readonly CategoryMenuItem[] BunsanCategory = {
                                                                new CategoryMenuItem("取引", 0),
                                                                new CategoryMenuItem("事業所データ", 1),
                                 };

        /// <summary>
        /// 分散入力版のカテゴリ名を定義します。
        /// </summary>
        public static readonly string[] BunsanCategoryName = {
                                                                    TORIHIKI_CATE,
                                                                    JIGYOSHO_CATE,
                                     };

    }
}
