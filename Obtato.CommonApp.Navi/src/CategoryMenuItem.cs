using Obtato.CommonApp.Navi.ViewModels;

namespace Obtato.CommonApp.Navi
{
    /// <summary>
    /// カテゴリメニューの項目
    /// </summary>
    public class CategoryMenuItem : BaseViewModel
    {
        // Isactive プロパティの実体
        private int _isactive;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="categoryName">カテゴリ表示名</param>
        /// <param name="categoryNo">カテゴリ番号（ナビコンテンツの並び順）</param>
        public CategoryMenuItem(string categoryName, int categoryNo)
        {
            this.categoryName = categoryName;
            this.categoryNo = categoryNo;
        }

        /// <summary>
        /// カテゴリ表示名
        /// </summary>
        public string categoryName { get; }

        /// <summary>
        /// カテゴリ番号
        /// </summary>
        public int categoryNo { get; }

        /// <summary>
        /// アクティブ状態（1:アクティブ 0:非アクティブ）
        /// </summary>
        public int Isactive
        {
            get { return _isactive; }
            set
            {
                _isactive = value;
                NotifyPropertyChanged(nameof(Isactive));
            }
        }
    }
}
