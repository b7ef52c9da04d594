using System;
using System.Windows.Media;

namespace Obtato.CommonApp.Navi.ViewModels
{
    /// <summary>
    /// CategoryMenuControlView のバインド先をまとめたクラス
    /// </summary>
    internal class CategoryMenuViewModel : BaseViewModel
    {
        /// <summary>
        /// ビュー用のフォーカス設定メソッド
        /// </summary>
        public Action? SetKeyFocus;

        // CategoryMenuItem 配列の実体
        private CategoryMenuItem[] _categoryItem;

        // SelectedCategoryMenu プロパティの実体
        public CategoryMenuItem? selectedCategoryMenu;

        // ActiveColor プロパティの実体
        private Brush _activeColor;

        /// <summary>
        /// 内包する CategoryMenuItem[]
        /// </summary>
        public CategoryMenuItem[] categoryItem
        {
            get { return _categoryItem; }
            set
            {
                _categoryItem = value;

                NotifyPropertyChanged(nameof(categoryItem));
            }
        }

        /// <summary>
        /// 現在選択しているメニュー項目
        /// </summary>
        public CategoryMenuItem? SelectedCategoryMenu
        {
            get { return selectedCategoryMenu; }
            set
            {
                selectedCategoryMenu = value;

                NotifyPropertyChanged(nameof(SelectedCategoryMenu));
            }
        }

        /// <summary>
        /// Goes through the property, so ActiveColor starts as a red brush and raises its
        /// notification.
        /// </summary>
        internal CategoryMenuViewModel()
        {
            // 初期化
            ActiveColor = new SolidColorBrush(Colors.Red);
        }

        /// <summary>
        /// 紐づく CategoryMenuItem を no に従ってactiveにし、それ以外を非アクティブにする。
        /// </summary>
        /// <param name="no">activeにするIndex</param>
        /// <param name="needKeyFocusUpdate">フォーカスのアップデートが必要かどうか</param>
        public void SetActiveCategory(int no, bool needKeyFocusUpdate)
        {
            // categoryItem must be set first. If no is outside the range, every item becomes
            // inactive and SelectedCategoryMenu keeps its old value. For example, with no = 2 and
            // 5 items, item 2 gets 1 and the other four get 0.
            for (int i = 0; i < categoryItem.Length; i++)
            {
                if (i == no)
                {
                    categoryItem[i].Isactive = 1;

                    // Order matters here. This assignment lets the view record the matching button
                    // before SetKeyFocus moves focus onto it.
                    SelectedCategoryMenu = categoryItem[i];

                    // SetKeyFocus が null の場合 = Focus 移動しない
                    if (needKeyFocusUpdate && SetKeyFocus != null && !NaviAction.IsSuppressSetFocus)
                    {
                        // 業務メニューにフォーカスを当てる
                        SetKeyFocus();
                    }
                }
                else
                {
                    categoryItem[i].Isactive = 0;
                }
            }
        }

        /// <summary>
        /// 現在アクティブになっている色
        /// </summary>
        public Brush ActiveColor
        {
            get { return _activeColor; }
            set
            {
                _activeColor = value;

                NotifyPropertyChanged(nameof(ActiveColor));
            }
        }

        /// <summary>
        /// 現在アクティブになっている色を設定する
        /// </summary>
        /// <param name="color"></param>
        public void SetActiveColor(Brush color)
        {
            // Goes through the property, so a change notification is raised and bindings on
            // ActiveColor show the new brush.
            ActiveColor = color;
        }
    }
}
