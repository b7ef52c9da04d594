/*
 * Backs a combo box with a bindable item list and a selected index. The selected item is not
 * stored: SelectedComboBoxItem is worked out from the list and the index on each read, and the
 * index setter raises property changes for both plus the SelectedItemChanged event.
 * ComboBoxItemModel carries an ID and display text, plus Message and IsValid values that notify
 * the view when changed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Obtato.UserRegistration.ViewModel;

namespace Obtato.UserRegistration.Model
{
    /// <summary>
    /// コンボボックスを表すモデルです。
    /// </summary>
    public class ComboBoxModel : ViewModelBase
    {
        private int _comboBoxIndex = 0;
        private ObservableCollection<ComboBoxItemModel> _comboBoxItemList;

        /// <summary>
        /// Kept as a private delegate with explicit accessors so the ComboBoxIndex setter can
        /// invoke subscribers directly.
        /// </summary>
        private EventHandler _selectedItemChanged;

        public event EventHandler SelectedItemChanged
        {
            add { this._selectedItemChanged += value; }
            remove { this._selectedItemChanged -= value; }
        }

        /// <summary>
        /// Leaves the list null, so SelectedComboBoxItem returns null until ComboBoxItemList is
        /// assigned.
        /// </summary>
        public ComboBoxModel()
        {

        }
        /// <summary>
        /// 指定したアイテムのリストでインスタンスを生成します。
        /// </summary>
        /// <param name="list">アイテムのリスト</param>
        public ComboBoxModel(IEnumerable<ComboBoxItemModel> list)
        {
            ComboBoxItemList = new ObservableCollection<ComboBoxItemModel>(list);
            ComboBoxItemList.OrderBy(o => o.ID);
        }

        /// <summary>
        /// 選択されているアイテムを取得します。
        /// </summary>
        public ComboBoxItemModel SelectedComboBoxItem
        {
            get
            {
                if (ComboBoxItemList == null)
                {
                    return null;
                }
                // Guards against an index past the end: with 3 items, index 3 gives 3 < 4 and
                // returns null, while index 2 returns the third item.
                if (ComboBoxItemList.Count() < this.ComboBoxIndex + 1)
                {
                    return null;
                }
                return this.ComboBoxItemList[this.ComboBoxIndex];
            }
        }

        public int ComboBoxIndex
        {
            get { return this._comboBoxIndex; }
            set
            {
                // There is no equality check here, so assigning the current index again still
                // raises both notifications and the event.
                this._comboBoxIndex = value;

                this.OnPropertyChanged(() => this.ComboBoxIndex);
                this.OnPropertyChanged(() => this.SelectedComboBoxItem);

                // The event is raised after both property notifications, so handlers read the
                // updated SelectedComboBoxItem.
                if (this._selectedItemChanged != null)
                {
                    this._selectedItemChanged(this, new EventArgs());
                }
            }
        }

        public ObservableCollection<ComboBoxItemModel> ComboBoxItemList
        {
            get { return this._comboBoxItemList; }
            set
            {
                // Only ComboBoxItemList is announced; the index is left unchanged and applied to
                // the new list on the next read of SelectedComboBoxItem.
                this._comboBoxItemList = value;
                this.OnPropertyChanged(() => this.ComboBoxItemList);
            }
        }
    }

    /// <summary>
    /// コンボボックスのアイテムを表すモデル
    /// </summary>
    public class ComboBoxItemModel : ViewModelBase
    {
        /// <summary>
        /// IDを取得または設定します。
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// 表示する値を取得または設定します。
        /// </summary>
        public string Display { get; set; }

        /// <summary>
        /// チェック結果メッセージ
        /// </summary>
        private string message;

        /// <summary>
        /// チェック結果を取得または設定します。
        /// </summary>
        public string Message
        {
            get { return message; }
            set
            {
                message = value;
                OnPropertyChanged(() => this.Message);
            }
        }

        /// <summary>
        /// Viewへ表示するかどうか
        /// </summary>
        private bool isValid;

        /// <summary>
        /// Viewへ表示するかどうか
        /// </summary>
        public bool IsValid
        {
            get { return isValid; }
            set
            {
                isValid = value;
                OnPropertyChanged(() => this.IsValid);
            }
        }
    }

}
