/*
 * Defines category identifiers and three pairs of parallel arrays: a one-entry pair for no data, a
 * six-entry pair, and a two-entry pair. In each pair, the CategoryMenuItem array gives a label and
 * a number, and the string array gives the identifier at the same position.
 */
using Obtato.CommonApp.Navi;

namespace Obtato.Kyuyo.Navi
{
    /// <summary>
    /// カテゴリ定義の定数クラス
    /// </summary>
    internal class CategoryDefine
    {
        // カテゴリ判定用
        public const string START_CATE = "START";
        public const string DOUNYU_CATE = "DOUNYU";
        public const string KYUYO_CATE = "KYUYO";
        public const string SHOYO_CATE = "SHOYO";
        public const string SHAHO_CATE = "SHAHO";
        public const string NENCHO_CATE = "NENCHO";
        public const string DATA_CATE = "DATA";

        // カテゴリ作業ナビタブ表示用　データ未選択時
        public static readonly CategoryMenuItem[] NoDataCtagory =
        {
            new CategoryMenuItem("スタート", 0)
        };
        /// <summary>
        /// Holds the single START identifier, matching the single スタート item at position 0.
        /// </summary>
        public static readonly string[] NoDataCategoryName =
        {
            START_CATE
        };

        // カテゴリ作業ナビタブ表示用　データ選択時
        public static readonly CategoryMenuItem[] DataCategory =
        {
            new CategoryMenuItem("導入", 0),
            new CategoryMenuItem("給与支払", 1),
            new CategoryMenuItem("賞与支払", 2),
            new CategoryMenuItem("社保改定", 3),
            new CategoryMenuItem("年末調整", 4),
            new CategoryMenuItem("データ管理", 5)
        };
        /// <summary>
        /// Follows the order of DataCategory. For example, position 3 is 社保改定 with SHAHO_CATE, so
        /// reordering either array alone breaks the pairing.
        /// </summary>
        public static readonly string[] DataCategoryName =
        {
            DOUNYU_CATE,
            KYUYO_CATE,
            SHOYO_CATE,
            SHAHO_CATE,
            NENCHO_CATE,
            DATA_CATE
        };

        // カテゴリ作業ナビタブ表示用　スリム版データ選択時
        public static readonly CategoryMenuItem[] ProTanCategory =
        {
            new CategoryMenuItem("給与支払", 0),
            new CategoryMenuItem("データ管理", 1)
        };
        /// <summary>
        /// Numbers restart at 0 here, so 給与支払 is 0 in ProTanCategory but 1 in DataCategory. Both
        /// pair with KYUYO_CATE.
        /// </summary>
        public static readonly string[] ProTanCategoryName =
        {
            KYUYO_CATE,
            DATA_CATE
        };
    }
}
