using Obtato.CommonApp.Navi;

namespace Obtato.Kokyaku.Navi
{
    /// <summary>
    /// カテゴリ定義の定数クラス（メニューとレジストリ保存用の名前は同じ並び）
    /// </summary>
    internal class CategoryDefine
    {
        /// <summary>データ未選択時のカテゴリ</summary>
        public static readonly CategoryMenuItem[] NoDataCategory =
        {
            new CategoryMenuItem("スタート", 0),
        };

        /// <summary>データ未選択時のカテゴリ名（レジストリ保存用、NoDataCategory と同じ並び）</summary>
        public static readonly string[] NoDataCategoryName = { "START" };

        /// <summary>データ選択時のカテゴリ</summary>
        public static readonly CategoryMenuItem[] DataCategory =
        {
            new CategoryMenuItem("導入", 0),
            new CategoryMenuItem("履歴・予定", 1),
            new CategoryMenuItem("事業所データ", 2),
        };

        /// <summary>データ選択時のカテゴリ名（レジストリ保存用、DataCategory と同じ並び）</summary>
        public static readonly string[] DataCategoryName = { "DOUNYU", "RIREKIYOTEI", "JIGYOSHO" };
    }
}
