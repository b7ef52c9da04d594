/*
 * Defines the menu category keys and, for each menu layout, a pair of arrays. The layouts are: no
 * data open, the network edition in full, its sales-only and purchase-only variants, and the
 * standard edition. One array of each pair holds CategoryMenuItem entries with a display label and
 * an index, and the other holds the category keys in parallel. Within each pair both arrays have
 * the same length and order, and each item's index equals its position. So entry i of one array
 * always matches entry i of the other.
 */
using Obtato.CommonApp.Navi;

namespace Obtato.Hanbai.Navi
{
    /// <summary>
    /// Holds only static members. The arrays are readonly references, but their elements can still
    /// be replaced by any code in the assembly, which would change the menu for every later reader.
    /// </summary>
    internal sealed class CategoryDefine
    {
        /// <summary>
        /// カテゴリ名前定義
        /// </summary>
        public const string START_CATE = "START";
        /// <summary>
        /// DOUNYU_CATE leads every data-open layout and JIGYOSHO_CATE ends each one. The other keys
        /// appear only in the layouts that include them.
        /// </summary>
        public const string DOUNYU_CATE = "DOUNYU";
        public const string URIAGE_CATE = "URIAGE";
        /// <summary>
        /// The two report keys contain an underscore (URIAGE_REPO, SHIIRE_REPO) that their constant
        /// names lack, so comparisons should use the constants rather than retyped text.
        /// </summary>
        public const string URIAGEREPO_CATE = "URIAGE_REPO";
        public const string SHIIRE_CATE = "SHIIRE";
        public const string ZAIKO_CATE = "ZAIKO";
        public const string SHIIREREPO_CATE = "SHIIRE_REPO";
        public const string JIGYOSHO_CATE = "JIGYOSHO";

        /// <summary>
        /// 根　→　データ選択前のカテゴリと根の専用のカテゴリ定義
        /// </summary>
        public readonly static CategoryMenuItem[] NoDataCategory = {
                                                    new CategoryMenuItem("スタート", 0)
                                                };
        /// <summary>
        /// Pairs with NoDataCategory above: one start category at index 0 with key START. This is
        /// the only array that uses START_CATE.
        /// </summary>
        public readonly static string[] NoDataCategoryName = {
                                                    START_CATE
                                                };

        /// <summary>
        /// 根　→　販売NW版のカテゴリと根の専用のカテゴリ定義
        /// </summary>
        public readonly static CategoryMenuItem[] NwProCtagoryFull = {
                                                    new CategoryMenuItem("導入", 0),
                                                    new CategoryMenuItem("売上", 1),
                                                    new CategoryMenuItem("売上レポート", 2),
                                                    new CategoryMenuItem("仕入", 3),
                                                    new CategoryMenuItem("在庫", 4),
                                                    new CategoryMenuItem("仕入在庫レポート", 5),
                                                    new CategoryMenuItem("事業所データ", 6)
                                                };
        /// <summary>
        /// In this full list JIGYOSHO is at index 6. The same category is index 3 in the sales-only
        /// and standard layouts and index 4 in the purchase-only one, so a category's index depends
        /// on which layout is in use.
        /// </summary>
        public readonly static string[] NwProCtagoryFullName = {
                                                    DOUNYU_CATE,
                                                    URIAGE_CATE,
                                                    URIAGEREPO_CATE,
                                                    SHIIRE_CATE,
                                                    ZAIKO_CATE,
                                                    SHIIREREPO_CATE,
                                                    JIGYOSHO_CATE
                                                };
        /// <summary>
        /// Sales-only subset of the full layout. Purchase, stock and purchase-stock report are
        /// dropped, and the remaining items are renumbered 0 to 3.
        /// </summary>
        public readonly static CategoryMenuItem[] NwProCtagoryUriage = {
                                                    new CategoryMenuItem("導入", 0),
                                                    new CategoryMenuItem("売上", 1),
                                                    new CategoryMenuItem("売上レポート", 2),
                                                    new CategoryMenuItem("事業所データ", 3)
                                                };
        public readonly static string[] NwProCtagoryUriageName = {
                                                    DOUNYU_CATE,
                                                    URIAGE_CATE,
                                                    URIAGEREPO_CATE,
                                                    JIGYOSHO_CATE
                                                };
        /// <summary>
        /// Purchase-only subset of the full layout. Sales and sales report are dropped, leaving
        /// indices 0 to 4.
        /// </summary>
        public readonly static CategoryMenuItem[] NwProCtagoryShiire = {
                                                    new CategoryMenuItem("導入", 0),
                                                    new CategoryMenuItem("仕入", 1),
                                                    new CategoryMenuItem("在庫", 2),
                                                    new CategoryMenuItem("仕入在庫レポート", 3),
                                                    new CategoryMenuItem("事業所データ", 4)
                                                };
        public readonly static string[] NwProCtagoryShiireName = {
                                                    DOUNYU_CATE,
                                                    SHIIRE_CATE,
                                                    ZAIKO_CATE,
                                                    SHIIREREPO_CATE,
                                                    JIGYOSHO_CATE
                                                };

        /// <summary>
        /// 根　→　スタンダード販売版のカテゴリと根の専用のカテゴリ定義
        /// </summary>
        public readonly static CategoryMenuItem[] StdCtagory = {
                                                    new CategoryMenuItem("導入", 0),
                                                    new CategoryMenuItem("売上", 1),
                                                    new CategoryMenuItem("売上レポート", 2),
                                                    new CategoryMenuItem("事業所データ", 3)
                                                };
        /// <summary>
        /// StdCtagory and this list hold the same labels, indices and keys as the network edition's
        /// sales-only pair, but as separate array instances.
        /// </summary>
        public readonly static string[] StdCtagoryName = {
                                                    DOUNYU_CATE,
                                                    URIAGE_CATE,
                                                    URIAGEREPO_CATE,
                                                    JIGYOSHO_CATE
                                                };
    }
}
